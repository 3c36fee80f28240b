/*
 * Holds, on first request, one shared table of 44 numeric rows and exposes it both as a row list
 * and as one list per column. Each row has an int id, two text columns, three float columns and
 * two int columns. The instanse getter creates the object, gives it an empty row list and calls
 * start. start adds the fixed rows through sheet2_RowData.init and then copies each column, in row
 * order, into col_1s through col_8s. The lists are filled only once, so they do not follow later
 * changes to datas, and later reads of instanse return the same object.
 */
using System.Security.Cryptography;
using System.Collections.Generic;
using UnityEngine;
namespace Excel
{
    public class sheet2
    {
        /// <summary>
        /// col_1 runs from 1 to 44 without gaps, in row order, so the row with id n sits at index n
        /// - 1 in datas and in every column list. For id 13 that is index 12.
        /// </summary>
        public List<int> col_1s;
        public List<string> col_2s;
        /// <summary>
        /// Holds an empty string for every row.
        /// </summary>
        public List<string> col_3s;
        public List<float> col_4s;
        public List<float> col_5s;
        public List<int> col_6s;
        public List<float> col_7s;
        public List<int> col_8s;
        private static sheet2 _instanse = null;
        public static sheet2 instanse
        {
            //这一步是为了在每次调用的时候不会生成多余的行数据类，没有存储过的先存储，再调用
            get
            {
                if (_instanse == null)
                {
                    _instanse = new sheet2();
                    // Created before start, because start adds rows to it right away.
                    _instanse.datas = new List<sheet2_RowData>();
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
            datas.Add(sheet2_RowData.init(1, "防御", "", 0.0f, 0.05f, 3, 0.05f, 940));
            datas.Add(sheet2_RowData.init(2, "暴击", "", 0.05f, 0.0f, 8, 0.05f, 940));
            datas.Add(sheet2_RowData.init(3, "躲闪", "", 0.0f, 0.05f, 13, 0.05f, 940));
            datas.Add(sheet2_RowData.init(4, "精准", "", 0.05f, 0.0f, 18, 0.05f, 940));
            datas.Add(sheet2_RowData.init(5, "反击", "", 0.05f, 0.0f, 23, 0.05f, 940));
            datas.Add(sheet2_RowData.init(6, "破甲", "", 0.05f, 0.0f, 28, 0.05f, 940));
            datas.Add(sheet2_RowData.init(7, "连杀", "", 0.05f, 0.0f, 33, 0.05f, 940));
            datas.Add(sheet2_RowData.init(8, "斩杀", "", 0.05f, 0.0f, 38, 0.05f, 940));

            // For ids 1 to 29, col_6 rises by 5 per id, starting from 3. Id 1 gives 3, this row
            // (id 9) gives 3 + 5 × 8 = 43, and id 29 gives 3 + 5 × 28 = 143.
            datas.Add(sheet2_RowData.init(9, "精力分流", "", 0.0f, 0.10f, 43, 0.1f, 1880));
            datas.Add(sheet2_RowData.init(10, "乘胜追击", "", 0.0f, 0.10f, 48, 0.1f, 1880));
            datas.Add(sheet2_RowData.init(11, "狂怒", "", 0.10f, 0.0f, 53, 0.1f, 1880));
            datas.Add(sheet2_RowData.init(12, "奥义", "", 0.10f, 0.0f, 58, 0.1f, 1880));
            datas.Add(sheet2_RowData.init(13, "觉醒", "", 0.10f, 0.10f, 63, 0.2f, 3761));

            datas.Add(sheet2_RowData.init(14, "专家防御", "", 0.0f, 0.10f, 68, 0.1f, 1880));
            datas.Add(sheet2_RowData.init(15, "专家暴击", "", 0.10f, 0.0f, 73, 0.1f, 1880));
            datas.Add(sheet2_RowData.init(16, "专家躲闪", "", 0.0f, 0.10f, 78, 0.1f, 1880));
            datas.Add(sheet2_RowData.init(17, "专家精准", "", 0.10f, 0f, 83, 0.1f, 1880));
            datas.Add(sheet2_RowData.init(18, "专家反击", "", 0.10f, 0f, 88, 0.1f, 1880));
            datas.Add(sheet2_RowData.init(19, "专家破甲", "", 0.10f, 0f, 93, 0.1f, 1880));
            datas.Add(sheet2_RowData.init(20, "专家连杀", "", 0.10f, 0f, 98, 0.1f, 1880));
            datas.Add(sheet2_RowData.init(21, "专家斩杀", "", 0.10f, 0f, 103, 0.1f, 1880));

            // col_8 moves with col_7 across the whole table: rows with col_7 at 0.01 have 188,
            // 0.02 have 376, 0.05 have 940, 0.1 have 1880, 0.15 have 2821 and 0.2 have 3761.
            datas.Add(sheet2_RowData.init(22, "大师防御", "", 0.0f, 0.15f, 108, 0.15f, 2821));
            datas.Add(sheet2_RowData.init(23, "大师暴击", "", 0.15f, 0.0f, 113, 0.15f, 2821));
            datas.Add(sheet2_RowData.init(24, "大师躲闪", "", 0.0f, 0.15f, 118, 0.15f, 2821));
            datas.Add(sheet2_RowData.init(25, "大师精准", "", 0.15f, 0.0f, 123, 0.15f, 2821));
            datas.Add(sheet2_RowData.init(26, "大师反击", "", 0.15f, 0.0f, 128, 0.15f, 2821));
            datas.Add(sheet2_RowData.init(27, "大师破甲", "", 0.15f, 0.0f, 133, 0.15f, 2821));
            datas.Add(sheet2_RowData.init(28, "大师连杀", "", 0.15f, 0.0f, 138, 0.15f, 2821));
            datas.Add(sheet2_RowData.init(29, "大师斩杀", "", 0.15f, 0.0f, 143, 0.15f, 2821));

            // From id 30 to 44, col_6 is 0 and col_7 is only 0.01 or 0.02, which gives the
            // smallest col_8 values, 188 and 376.
            datas.Add(sheet2_RowData.init(30, "盾击", "", 0.0f, 0.01f, 0, 0.01f, 188));
            datas.Add(sheet2_RowData.init(31, "顺势斩", "", 0.01f, 0.0f, 0, 0.01f, 188));
            datas.Add(sheet2_RowData.init(32, "冲撞", "", 0.01f, 0f, 0, 0.01f, 188));
            datas.Add(sheet2_RowData.init(33, "毁灭爆击", "", 0.02f, 0f, 0, 0.02f, 376));
            datas.Add(sheet2_RowData.init(34, "连环迷雾", "", 0.0f, 0.01f, 0, 0.01f, 188));
            datas.Add(sheet2_RowData.init(35, "急速双刺", "", 0.01f, 0.0f, 0, 0.01f, 188));
            datas.Add(sheet2_RowData.init(36, "剧毒一击", "", 0.01f, 0.0f, 0, 0.01f, 188));
            datas.Add(sheet2_RowData.init(37, "分身", "", 0.02f, 0.0f, 0, 0.02f, 376));
            datas.Add(sheet2_RowData.init(38, "能量护盾", "", 0.0f, 0.01f, 0, 0.01f, 188));
            datas.Add(sheet2_RowData.init(39, "火球术", "", 0.01f, 0.0f, 0, 0.01f, 188));
            datas.Add(sheet2_RowData.init(40, "加速术", "", 0.01f, 0.0f, 0, 0.01f, 188));
            datas.Add(sheet2_RowData.init(41, "召唤火龙", "", 0.02f, 0.0f, 0, 0.02f, 376));
            datas.Add(sheet2_RowData.init(42, "恢复术", "", 0.0f, 0.01f, 0, 0.01f, 188));
            datas.Add(sheet2_RowData.init(43, "群体治疗术", "", 0.0f, 0.01f, 0, 0.01f, 188));
            datas.Add(sheet2_RowData.init(44, "神恩", "", 0.0f, 0.02f, 0, 0.02f, 376));
            //统一存储，方便之后便利取用，存储对应的列数据
            this.col_1s = new List<int>();

            // Eight loops, one per column, each walking datas in order, so every list ends with 44
            // entries.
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
            this.col_4s = new List<float>();
            for (int i = 0; i < this.datas.Count; i++)
            {
                this.col_4s.Add(this.datas[i].col_4);
            }
            this.col_5s = new List<float>();
            for (int i = 0; i < this.datas.Count; i++)
            {
                this.col_5s.Add(this.datas[i].col_5);
            }
            this.col_6s = new List<int>();
            for (int i = 0; i < this.datas.Count; i++)
            {
                this.col_6s.Add(this.datas[i].col_6);
            }
            this.col_7s = new List<float>();
            for (int i = 0; i < this.datas.Count; i++)
            {
                this.col_7s.Add(this.datas[i].col_7);
            }
            this.col_8s = new List<int>();
            for (int i = 0; i < this.datas.Count; i++)
            {
                this.col_8s.Add(this.datas[i].col_8);
            }
        }
        public List<sheet2_RowData> datas;
    }
    /// <summary>
    /// One row of the table. init sets all eight fields from its arguments, in order, with no range
    /// checks.
    /// </summary>
    public class sheet2_RowData
    {
        public int col_1;
        public string col_2;
        public string col_3;
        public float col_4;
        public float col_5;
        public int col_6;
        public float col_7;
        public int col_8;
        public static sheet2_RowData init(int col_1, string col_2, string col_3, float col_4, float col_5, int col_6, float col_7, int col_8)
        {
            return new sheet2_RowData
            {
                col_1 = col_1,
                col_2 = col_2,
                col_3 = col_3,
                col_4 = col_4,
                col_5 = col_5,
                col_6 = col_6,
                col_7 = col_7,
                col_8 = col_8
            };
        }
    }
}
