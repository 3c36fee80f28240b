/*
 * Builds, on first request, one shared in-memory table of 30 rows, each with an int column and two
 * text columns, and exposes it both row by row and column by column. The instanse getter creates
 * the object, gives it an empty row list, then calls start. start adds the fixed rows through
 * sheet0_RowData.init and then copies each column into its own list. Later reads of instanse
 * return that same object without rebuilding it, and position i in col_1s, col_2s and col_3s
 * refers to the same row as datas[i].
 */
using System.Security.Cryptography;
using System.Collections.Generic;
using UnityEngine;
namespace Excel
{
    public class sheet0
    {
        /// <summary>
        /// Column copies filled once at the end of start. They are separate lists, so rows added to
        /// datas afterwards do not show up here.
        /// </summary>
        public List<int> col_1s;
        public List<string> col_2s;
        public List<string> col_3s;
        /// <summary>
        /// Null until instanse is first read, and from then on holds the one shared table.
        /// </summary>
        private static sheet0 _instanse = null;
        public static sheet0 instanse
        {
            //这一步是为了在每次调用的时候不会生成多余的行数据类，没有存储过的先存储，再调用
            get
            {
                if (_instanse == null)
                {
                    _instanse = new sheet0();
                    // The row list has to exist before start runs, because start adds to it at
                    // once; calling start first would throw a NullReferenceException.
                    _instanse.datas = new List<sheet0_RowData>();
                    _instanse.start();
                }
                return _instanse;
            }
        }

        //方法，用来根据列的数据类型建表
        //
        // 摘要:
        //     以在rowdata根据不同列的数据类型拿到内容，然是进行统一存储，方便取用
        private void start()
        {
            //增加一行数据并赋值对象的各个变量

            datas.Add(sheet0_RowData.init(1, "VIP1礼包", "50W金币"));
            datas.Add(sheet0_RowData.init(2, "VIP2礼包", "60W金币+普通采矿卡x1"));
            datas.Add(sheet0_RowData.init(3, "VIP3礼包", "70W金币+普通采矿卡x1+双倍金币卡x1+双倍经验卡x1"));
            datas.Add(sheet0_RowData.init(4, "VIP4礼包", "80W金币+普通采矿卡x1+双倍金币卡x2+双倍经验卡x2"));
            datas.Add(sheet0_RowData.init(5, "VIP5礼包", "90W金币+普通采矿卡x2+双倍金币卡x2+双倍经验卡x2"));
            datas.Add(sheet0_RowData.init(6, "VIP6礼包", "100W金币+普通采矿卡x2+双倍金币卡x3+双倍经验卡x3"));
            datas.Add(sheet0_RowData.init(7, "VIP7礼包", "200W金币+普通采矿卡x3+双倍金币卡x3+双倍经验卡x3"));
            datas.Add(sheet0_RowData.init(8, "VIP8礼包", "300W金币+普通采矿卡x3+双倍金币卡x3+双倍经验卡x3+技能点卡x1"));
            datas.Add(sheet0_RowData.init(9, "VIP9礼包", "400W金币+高级采矿卡x1+普通采矿卡x3+双倍金币卡x3+双倍经验卡x3+技能点卡x1"));
            datas.Add(sheet0_RowData.init(10, "VIP10礼包", "500W金币+高级采矿卡x2+普通采矿卡x3+双倍金币卡x3+双倍经验卡x3+技能点卡x1"));
            datas.Add(sheet0_RowData.init(11, "VIP11礼包", "1000W金币+高级采矿卡x2+普通采矿卡x3+双倍金币卡x3+双倍经验卡x3+技能点卡x2"));
            datas.Add(sheet0_RowData.init(12, "VIP12礼包", "2000W金币+高级采矿卡x3+神秘采矿卡x1+双倍金币卡x3+双倍经验卡x3+技能点卡x2"));
            datas.Add(sheet0_RowData.init(13, "VIP13礼包", "3000W金币+高级采矿卡x3+神秘采矿卡x2+双倍金币卡x3+双倍经验卡x3+技能点卡x2"));
            datas.Add(sheet0_RowData.init(14, "VIP14礼包", "4000W金币+高级采矿卡x3+神秘采矿卡x2+双倍金币卡x3+双倍经验卡x3+技能点卡x2"));
            datas.Add(sheet0_RowData.init(15, "VIP15礼包", "5000W金币+高级采矿卡x3+神秘采矿卡x3+双倍金币卡x3+双倍经验卡x3+技能点卡x3"));
            // col_1 restarts at 1 here, so each value from 1 to 15 occurs twice, once in rows 0-14
            // and again in rows 15-29. A lookup by value finds the first run: col_1s.IndexOf(3)
            // returns 2, while the second row with 3 is at index 17.
            datas.Add(sheet0_RowData.init(1, "VIP1礼包", "50W金币+3星金属x1"));
            datas.Add(sheet0_RowData.init(2, "VIP2礼包", "60W金币+3星金属x2+普通采矿卡x1"));
            datas.Add(sheet0_RowData.init(3, "VIP3礼包", "70W金币+3星金属x3+普通采矿卡x2"));
            datas.Add(sheet0_RowData.init(4, "VIP4礼包", "80W金币+4星金属x1+晶石x5+精炼矿x5+普通采矿卡x2"));
            datas.Add(sheet0_RowData.init(5, "VIP5礼包", "90W金币+4星金属x2+晶石x6+精炼矿x6+普通采矿卡x2"));
            datas.Add(sheet0_RowData.init(6, "VIP6礼包", "100W金币+4星金属x3+晶石x7+精炼矿x7+普通采矿卡x3"));
            datas.Add(sheet0_RowData.init(7, "VIP7礼包", "200W金币+4星金属x3+晶石x8+精炼矿x8+高级采矿卡x1+普通采矿卡x3"));
            datas.Add(sheet0_RowData.init(8, "VIP8礼包", "300W金币+5星金属x1+晶石x9+精炼矿x9+高级采矿卡x1+普通采矿卡x3"));
            datas.Add(sheet0_RowData.init(9, "VIP9礼包", "400W金币+5星金属x2+晶石x10+精炼矿x10+高级采矿卡x2+普通采矿卡x3"));
            datas.Add(sheet0_RowData.init(10, "VIP10礼包", "500W金币+5星金属x2+晶石x15+精炼矿x15+高级采矿卡x2+普通采矿卡x3"));
            datas.Add(sheet0_RowData.init(11, "VIP11礼包", "1000W金币+5星金属x2+晶石x20+精炼矿x20+高级采矿卡x2+普通采矿卡x3"));
            datas.Add(sheet0_RowData.init(12, "VIP12礼包", "2000W金币+5星金属x3+晶石x30+精炼矿x30+高级采矿卡x3+普通采矿卡x3"));
            datas.Add(sheet0_RowData.init(13, "VIP13礼包", "3000W金币+5星金属x3+晶石x40+精炼矿x40+高级采矿卡x3+普通采矿卡x3"));
            datas.Add(sheet0_RowData.init(14, "VIP14礼包", "4000W金币+5星金属x3+晶石x50+精炼矿x50+神秘采矿卡x1+高级采矿卡x3"));
            datas.Add(sheet0_RowData.init(15, "VIP15礼包", "5000W金币+5星金属x4+晶石x60+精炼矿x60+神秘采矿卡x2+高级采矿卡x3"));


            //统一存储，方便之后便利取用，存储对应的列数据
            this.col_1s = new List<int>();
            // Each loop walks datas in order, so every column list ends with the same count as
            // datas, which is 30 here.
            for (int i = 0; i < this.datas.Count; i++)
            {
                this.col_1s.Add(this.datas[i].col_1);
            }//迭代器，对对应的列的类型返回进行遍历存储
            this.col_2s = new List<string>();
            for (int i = 0; i < this.datas.Count; i++)
            {
                this.col_2s.Add(this.datas[i].col_2);
            }//迭代器，对对应的列的类型返回进行遍历存储
            this.col_3s = new List<string>();
            for (int i = 0; i < this.datas.Count; i++)
            {
                this.col_3s.Add(this.datas[i].col_3);
            }
        }
        /// <summary>
        /// Rows in insertion order, filled by start and reached through the instanse getter.
        /// </summary>
        public List<sheet0_RowData> datas;
    }
    /// <summary>
    /// One row of the table. init sets the three fields through an object initializer and checks
    /// nothing, so a null string is stored as given.
    /// </summary>
    public class sheet0_RowData
    {
        public int col_1;
        public string col_2;
        public string col_3;
        public static sheet0_RowData init(int col_1, string col_2, string col_3)
        {
            return new sheet0_RowData
            {
                col_1 = col_1,
                col_2 = col_2,
                col_3 = col_3
            };
        }
    }
}
