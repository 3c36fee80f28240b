/*
 * Holds a fixed table of 20 rows behind the same lazy single-instance pattern. The first read of
 * instanse creates the object and assigns an empty datas list; start then appends the rows through
 * sheet4_RowData.init and copies each of the seven fields into its own list. After that, col_Ns[i]
 * matches field col_N of datas[i], and IDs 1 to 20 sit at index ID - 1.
 */
using System.Collections.Generic;
using Excel;
/*职业技能*/
namespace Excel
{
    public class sheet4
    {
        public List<int> col_1s;
        public List<string> col_2s;
        public List<int> col_3s;
        public List<int> col_4s;
        public List<int> col_5s;
        public List<int> col_6s;
        public List<int> col_7s;

        private static sheet4 _instanse = null;
        public List<sheet4_RowData> datas;
        public static sheet4 instanse
        {
            get
            {
                if (_instanse == null)
                {
                    _instanse = new sheet4();
                    // This assignment must come before start, which adds to datas without creating
                    // it.
                    _instanse.datas = new List<sheet4_RowData>();
                    _instanse.start();
                }

                return _instanse;
            }
        }

        void start()
        {
			//excel start
			datas.Add(sheet4_RowData.init(1,@"初级战士",300,50,33,16,5));
			// Across all 20 rows col_4 rises by 50 per row and col_7 by 5, so col_7 = col_4 / 10.
			// col_5 is col_4 * 2 / 3 and col_6 is col_4 / 3, both truncated, e.g. 350 gives 233
			// and 116. Each block of four IDs shares a name prefix, and the rest of the name
			// repeats in a four-row cycle.
			datas.Add(sheet4_RowData.init(2,@"初级盗贼",250,100,66,33,10));
			datas.Add(sheet4_RowData.init(3,@"初级魔法师",200,150,100,50,15));
			datas.Add(sheet4_RowData.init(4,@"初级牧师",260,200,133,66,20));
			datas.Add(sheet4_RowData.init(5,@"高级战士",600,250,166,83,25));
			datas.Add(sheet4_RowData.init(6,@"高级盗贼",500,300,200,100,30));
			datas.Add(sheet4_RowData.init(7,@"高级魔法师",400,350,233,116,35));
			datas.Add(sheet4_RowData.init(8,@"高级牧师",520,400,266,133,40));
			datas.Add(sheet4_RowData.init(9,@"专家级战士",1200,450,300,150,45));
			datas.Add(sheet4_RowData.init(10,@"专家级盗贼",1000,500,333,166,50));
			datas.Add(sheet4_RowData.init(11,@"专家级魔法师",800,550,366,183,55));
			datas.Add(sheet4_RowData.init(12,@"专家级牧师",1040,600,400,200,60));
			datas.Add(sheet4_RowData.init(13,@"大师级战士",2200,650,433,216,65));
			datas.Add(sheet4_RowData.init(14,@"大师级盗贼",2000,700,466,233,70));
			datas.Add(sheet4_RowData.init(15,@"大师级魔法师",1600,750,500,250,75));
			datas.Add(sheet4_RowData.init(16,@"大师级牧师",2080,800,533,266,80));
			datas.Add(sheet4_RowData.init(17,@"英雄级战士",4400,850,566,283,85));
			datas.Add(sheet4_RowData.init(18,@"英雄级盗贼",4000,900,600,300,90));
			datas.Add(sheet4_RowData.init(19,@"英雄级魔法师",3400,950,633,316,95));
			datas.Add(sheet4_RowData.init(20,@"英雄级牧师",4160,1000,666,333,100));
			//excel end
            col_1s = new List<int>();
            // The copy passes run in row order, so every list is a snapshot of datas as it stood
            // when start finished.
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

        }


			
    }
    public class sheet4_RowData
    {
        public int col_1;  //ID
        public string col_2;  //名字
        public int col_3;  //生命
        public int col_4;  //法力
        public int col_5;  //体力
        public int col_6;  //精神
        public int col_7;  //暴击
		
        /// <summary>
        /// Fills the fields strictly by position, so swapping two int arguments in start still
        /// compiles and silently mislabels the values.
        /// </summary>
        public static sheet4_RowData init(int col_1, string col_2, int col_3, int col_4, int col_5, int col_6, int col_7)
        {
            return new sheet4_RowData
            {
			col_1 = col_1,
			col_2 = col_2,
			col_3 = col_3,
			col_4 = col_4,
			col_5 = col_5,
			col_6 = col_6,
			col_7 = col_7,
			
            };
        }
    }
	
}
