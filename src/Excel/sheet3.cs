/*
 * Builds a single shared table of 43 fixed rows, created lazily: the first read of instanse
 * creates the object, gives it an empty datas list and runs start. start appends every row through
 * sheet3_RowData.init, then copies each of the 14 fields into its own list. Later reads return
 * that same object without rebuilding it, so datas and the col_Ns lists are filled once and stay
 * index-aligned: col_Ns[i] holds field col_N of datas[i]. col_3 splits the rows into four groups,
 * numbered 1 to 4.
 */
using System.Collections.Generic;
using Excel;
/*武器防具饰品坐骑*/
namespace Excel
{
    public class sheet3
    {
        /// <summary>
        /// One list per row field, in column order. Only start fills them, so they are null on any
        /// object not obtained through instanse.
        /// </summary>
        public List<int> col_1s;
        public List<string> col_2s;
        public List<int> col_3s;
        public List<int> col_4s;
        public List<int> col_5s;
        public List<int> col_6s;
        public List<int> col_7s;
        public List<int> col_8s;
        public List<int> col_9s;
        public List<int> col_10s;
        public List<int> col_11s;
        public List<int> col_12s;
        public List<int> col_13s;
        public List<int> col_14s;

        /// <summary>
        /// Stays null until the first read of instanse, and nothing in this class resets it, so the
        /// table is built at most once.
        /// </summary>
        private static sheet3 _instanse = null;
        public List<sheet3_RowData> datas;
        public static sheet3 instanse
        {
            get
            {
                if (_instanse == null)
                {
                    _instanse = new sheet3();
                    // datas must exist before start runs, because start appends to it without
                    // creating it; swapping these two lines would throw a NullReferenceException
                    // on the first Add.
                    _instanse.datas = new List<sheet3_RowData>();
                    _instanse.start();
                }

                return _instanse;
            }
        }

        /// <summary>
        /// Works in two phases: first the literal rows between the excel markers, then one copy
        /// pass per column. The row order here is the order every col_Ns list gets, and col_1 runs
        /// 1 to 43, so ID n sits at index n - 1 for these rows.
        /// </summary>
        void start()
        {
			//excel start
			datas.Add(sheet3_RowData.init(1,@"长剑",1,53,10,8,31,8,0,0,0,0,0,0));
			// Group with col_3 = 1 (IDs 1 to 16): col_8 repeats col_6 and col_9 is zero, while
			// col_5 is col_4 / 5 truncated, e.g. 53 / 5 gives 10 and 2986 / 5 gives 597.
			datas.Add(sheet3_RowData.init(2,@"精良长剑",1,106,21,16,63,16,0,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(3,@"宽剑",1,213,42,32,127,32,0,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(4,@"精良宽剑",1,426,85,64,255,64,0,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(5,@"十字军剑",1,640,128,96,384,96,0,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(6,@"精良十字军剑",1,853,170,128,511,128,0,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(7,@"皇家骑士剑",1,1280,256,192,768,192,0,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(8,@"胜利之剑",1,1813,362,272,1088,272,0,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(9,@"神圣之剑",1,2240,448,336,1344,336,0,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(10,@"王者圣剑",1,2986,597,448,1792,448,0,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(11,@"神圣判决",1,3840,768,576,2304,576,0,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(12,@"雷霆之怒",1,4800,960,720,2880,720,0,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(13,@"光辉圣剑",1,5866,1173,880,3520,880,0,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(14,@"暗影死神之刃",1,7040,1408,1056,4224,1056,0,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(15,@"剧毒魔龙之刃",1,8320,1664,1248,4992,1248,0,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(16,@"破灭之光",1,9706,1941,1456,5824,1456,0,0,0,0,0,0));
			// Group with col_3 = 2 (IDs 17 to 32): here col_9 repeats col_6 and col_8 is zero.
			// col_5 = col_4 / 5, col_7 = col_4 * 0.6 and col_6 = col_4 * 0.08, e.g. 50 gives 10,
			// 30 and 4, and 9100 gives 1820, 5460 and 728.
			datas.Add(sheet3_RowData.init(17,@"皮甲",2,50,10,4,30,0,4,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(18,@"精良皮甲",2,100,20,8,60,0,8,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(19,@"胸甲",2,200,40,16,120,0,16,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(20,@"精良胸甲",2,400,80,32,240,0,32,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(21,@"十字军重甲",2,600,120,48,360,0,48,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(22,@"精良十字军重甲",2,800,160,64,480,0,64,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(23,@"皇家护甲",2,1200,240,96,720,0,96,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(24,@"胜利护甲",2,1700,340,136,1020,0,136,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(25,@"神圣护甲",2,2100,420,168,1260,0,168,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(26,@"王者战甲",2,2800,560,224,1680,0,224,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(27,@"雷霆战甲",2,3600,720,288,2160,0,288,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(28,@"判决者铠甲",2,4500,900,360,2700,0,360,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(29,@"光辉铠甲",2,5500,1100,440,3300,0,440,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(30,@"死神魔甲",2,6600,1320,528,3960,0,528,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(31,@"剧毒魔龙甲",2,7800,1560,624,4680,0,624,0,0,0,0,0));
			datas.Add(sheet3_RowData.init(32,@"破灭战神之甲",2,9100,1820,728,5460,0,728,0,0,0,0,0));
			// Group with col_3 = 3 (IDs 33 to 37): col_4, col_5 and col_7 to col_9 are zero and
			// col_6 is 10. col_10 + col_11 + col_12 totals 10 on each row, split either as 5 + 5
			// or as a single 10.
			datas.Add(sheet3_RowData.init(33,@"英雄号角",3,0,0,10,0,0,0,5,5,0,0,0));
			datas.Add(sheet3_RowData.init(34,@"魔戒",3,0,0,10,0,0,0,0,0,10,0,0));
			datas.Add(sheet3_RowData.init(35,@"北境护手",3,0,0,10,0,0,0,5,0,5,0,0));
			datas.Add(sheet3_RowData.init(36,@"战神贴纸",3,0,0,10,0,0,0,0,5,5,0,0));
			datas.Add(sheet3_RowData.init(37,@"死神披风",3,0,0,10,0,0,0,10,0,0,0,0));
			// Group with col_3 = 4 (IDs 38 to 43): only col_6, col_13 and col_14 are set, and
			// col_13 + col_14 equals col_6 on each row, e.g. 20 + 100 = 120 and 280 + 1500 = 1780.
			datas.Add(sheet3_RowData.init(38,@"野马",4,0,0,120,0,0,0,0,0,0,20,100));
			datas.Add(sheet3_RowData.init(39,@"骏马",4,0,0,240,0,0,0,0,0,0,40,200));
			datas.Add(sheet3_RowData.init(40,@"军用战马",4,0,0,480,0,0,0,0,0,0,80,400));
			datas.Add(sheet3_RowData.init(41,@"皇家战马",4,0,0,720,0,0,0,0,0,0,120,600));
			datas.Add(sheet3_RowData.init(42,@"独角兽",4,0,0,1200,0,0,0,0,0,0,200,1000));
			datas.Add(sheet3_RowData.init(43,@"流星天角兽",4,0,0,1780,0,0,0,0,0,0,280,1500));
			//excel end
            col_1s = new List<int>();
            // Each column gets its own pass over datas in index order, so the lists are copies
            // taken now. Rows added to datas after start returns never appear in them, and
            // changing a row's field later leaves the matching list entry as it was.
            for(int i_1 =0; i_1 < datas.Count; i_1++)
            {
                col_1s.Add(datas[i_1].col_1);
            }

            col_2s = new List<string>();
            for(int i_2 =0; i_2 < datas.Count; i_2++)
            {
                col_2s.Add(datas[i_2].col_2);
            }

            col_3s = new List<int>();
            for(int i_3 =0; i_3 < datas.Count; i_3++)
            {
                col_3s.Add(datas[i_3].col_3);
            }

            col_4s = new List<int>();
            for(int i_4 =0; i_4 < datas.Count; i_4++)
            {
                col_4s.Add(datas[i_4].col_4);
            }

            col_5s = new List<int>();
            for(int i_5 =0; i_5 < datas.Count; i_5++)
            {
                col_5s.Add(datas[i_5].col_5);
            }

            col_6s = new List<int>();
            for(int i_6 =0; i_6 < datas.Count; i_6++)
            {
                col_6s.Add(datas[i_6].col_6);
            }

            col_7s = new List<int>();
            for(int i_7 =0; i_7 < datas.Count; i_7++)
            {
                col_7s.Add(datas[i_7].col_7);
            }

            col_8s = new List<int>();
            for(int i_8 =0; i_8 < datas.Count; i_8++)
            {
                col_8s.Add(datas[i_8].col_8);
            }

            col_9s = new List<int>();
            for(int i_9 =0; i_9 < datas.Count; i_9++)
            {
                col_9s.Add(datas[i_9].col_9);
            }

            col_10s = new List<int>();
            for(int i_10 =0; i_10 < datas.Count; i_10++)
            {
                col_10s.Add(datas[i_10].col_10);
            }

            col_11s = new List<int>();
            for(int i_11 =0; i_11 < datas.Count; i_11++)
            {
                col_11s.Add(datas[i_11].col_11);
            }

            col_12s = new List<int>();
            for(int i_12 =0; i_12 < datas.Count; i_12++)
            {
                col_12s.Add(datas[i_12].col_12);
            }

            col_13s = new List<int>();
            for(int i_13 =0; i_13 < datas.Count; i_13++)
            {
                col_13s.Add(datas[i_13].col_13);
            }

            // This is the last copy pass; once it ends, all 14 lists have the same Count as datas
            // (43 here).
            col_14s = new List<int>();
            for(int i_14 =0; i_14 < datas.Count; i_14++)
            {
                col_14s.Add(datas[i_14].col_14);
            }

        }


			
    }
    /// <summary>
    /// Holds one table row as 14 public fields, with no validation, so any combination of values
    /// can be stored.
    /// </summary>
    public class sheet3_RowData
    {
        public int col_1;  //ID
        public string col_2;  //名称
        public int col_3;  //类型
        public int col_4;  //baseLifeV
        public int col_5;  //baseMagV
        public int col_6;  //baseStrV
        public int col_7;  //baseDexV
        public int col_8;  //baseIntV
        public int col_9;  //baseDefenses
        public int col_10;  //baseResistances
        public int col_11;  //baseAttack
        public int col_12;  //baseCriti
        public int col_13;  //moveSpeed
        public int col_14;  //attackSpeed
		
        /// <summary>
        /// Copies each argument into the field with the same number. Arguments are purely
        /// positional, so in start a value written one slot off lands in the neighbouring int field
        /// without a compile error; only col_2 is a string, which catches a shift across it.
        /// </summary>
        public static sheet3_RowData init(int col_1, string col_2, int col_3, int col_4, int col_5, int col_6, int col_7, int col_8, int col_9, int col_10, int col_11, int col_12, int col_13, int col_14)
        {
            return new sheet3_RowData
            {
			col_1 = col_1,
			col_2 = col_2,
			col_3 = col_3,
			col_4 = col_4,
			col_5 = col_5,
			col_6 = col_6,
			col_7 = col_7,
			col_8 = col_8,
			col_9 = col_9,
			col_10 = col_10,
			col_11 = col_11,
			col_12 = col_12,
			col_13 = col_13,
			col_14 = col_14,
			
            };
        }
    }
	
}
