/*
 * Defines the column layouts of four DataTable types: sensor readings, chart points, and the
 * states of switch and slider controls. Each constructor only adds typed columns. The two control
 * tables also key their rows by the did column, so each did appears at most once.
 */
using System;
using System.Data;

namespace GreenhouseManager
{
    class DetectorDataTable : DataTable
    {
        /// <summary>
        /// Column order is fixed here, and code that reads rows by position depends on it: Valid is
        /// column 0, LogTime is 1, Name is 2, and so on through RSSI at 7.
        /// </summary>
        public DetectorDataTable(string tableName)
        {//数据表初始化
            //数据表名称
            this.TableName = tableName;
            //有效性
            this.Columns.Add("Valid", Type.GetType("System.Int32"));
            //时间
            this.Columns.Add("LogTime", Type.GetType("System.DateTime"));
            //传感器名称
            this.Columns.Add("Name", Type.GetType("System.String"));
            //温度
            this.Columns.Add("Temp", Type.GetType("System.Double"));
            //湿度
            this.Columns.Add("Humi", Type.GetType("System.Double"));
            //光照
            this.Columns.Add("Light", Type.GetType("System.Int32"));
            //电压
            this.Columns.Add("Power", Type.GetType("System.Double"));
            //信号
            this.Columns.Add("RSSI", Type.GetType("System.Int32"));
        }
    }

    class ChartDataTable : DataTable
    {//数据图表
        /// <summary>
        /// Holds only Valid, Temp, Humi and Light, with the same names and types as the matching
        /// columns of DetectorDataTable.
        /// </summary>
        public ChartDataTable()
        {//数据表初始化
            //有效性
            this.Columns.Add("Valid", Type.GetType("System.Int32"));
            //温度
            this.Columns.Add("Temp", Type.GetType("System.Double"));
            //湿度
            this.Columns.Add("Humi", Type.GetType("System.Double"));
            //光照
            this.Columns.Add("Light", Type.GetType("System.Int32"));
        }
    }

    //开关信息
    class embSwitchDataTable : DataTable
    {
        public embSwitchDataTable()
        {
            // With did as the primary key, did cannot be null. Adding a second row whose did is
            // already present throws ConstraintException, and Rows.Find(did) looks a row up
            // directly.
            this.Columns.Add("ctrlId", Type.GetType("System.Int32"));
            //机箱序列号
            this.Columns.Add("did", Type.GetType("System.Int32"));
            //开关状态
            this.Columns.Add("status", Type.GetType("System.Int32"));
            //主键为机箱序列号
            this.PrimaryKey = new DataColumn[] { this.Columns["did"] };
        }
    }

    //滑动条信息
    class embSlideDataTable : DataTable
    {
        public embSlideDataTable()
        {
            // Uses the same keying as the switch table, one row per did, but holds a slider value
            // instead of a status.
            this.Columns.Add("ctrlId", Type.GetType("System.Int32"));
            //机箱序列号
            this.Columns.Add("did", Type.GetType("System.Int32"));
            //滑动条数值
            this.Columns.Add("value", Type.GetType("System.Int32"));
            //主键为机箱序列号
            this.PrimaryKey = new DataColumn[] { this.Columns["did"] };
        }
    }
}
