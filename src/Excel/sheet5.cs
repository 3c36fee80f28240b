/*
 * Holds a fixed 30-row table of an ID and two names, built once on the first read of instanse. The
 * getter creates the object and an empty datas list, then start adds each row through
 * sheet5_RowData.init. start also copies the three fields into col_1s, col_2s and col_3s, which
 * stay index-aligned with datas.
 */
using System.Collections.Generic;
using Excel;
/*怪物系统*/
namespace Excel
{
    public class sheet5
    {
        public List<int> col_1s;
        public List<string> col_2s;
        public List<string> col_3s;

        private static sheet5 _instanse = null;
        public List<sheet5_RowData> datas;
        public static sheet5 instanse
        {
            get
            {
                if (_instanse == null)
                {
                    _instanse = new sheet5();
                    // Assigned before start because start only appends to datas.
                    _instanse.datas = new List<sheet5_RowData>();
                    _instanse.start();
                }

                return _instanse;
            }
        }

        void start()
        {
			//excel start
			datas.Add(sheet5_RowData.init(1,@"恶狼",@"耶梦"));
			datas.Add(sheet5_RowData.init(2,@"史莱姆",@"芬"));
			datas.Add(sheet5_RowData.init(3,@"蝙蝠",@"乔森"));
			datas.Add(sheet5_RowData.init(4,@"蜈蚣",@"苏尔"));
			datas.Add(sheet5_RowData.init(5,@"吃人兽",@"尼德"));
			datas.Add(sheet5_RowData.init(6,@"食人蚁",@"托提"));
			datas.Add(sheet5_RowData.init(7,@"恶魔",@"米德"));
			datas.Add(sheet5_RowData.init(8,@"魔眼",@"安格尔"));
			datas.Add(sheet5_RowData.init(9,@"吃货蛇",@"阿斯"));
			datas.Add(sheet5_RowData.init(10,@"大眼蜘蛛",@"加德"));
			datas.Add(sheet5_RowData.init(11,@"变异蛙",@"尼尔"));
			datas.Add(sheet5_RowData.init(12,@"长腿蟑螂",@"海姆"));
			datas.Add(sheet5_RowData.init(13,@"巨魔",@"特尔"));
			datas.Add(sheet5_RowData.init(14,@"吐舌兽",@"霍格"));
			datas.Add(sheet5_RowData.init(15,@"木乃伊",@"加姆"));
			datas.Add(sheet5_RowData.init(16,@"水魔",@"加尔"));
			datas.Add(sheet5_RowData.init(17,@"心魔",@"伯达"));
			datas.Add(sheet5_RowData.init(18,@"火魔",@"加尔德"));
			datas.Add(sheet5_RowData.init(19,@"坚岩龟",@"洛基"));
			datas.Add(sheet5_RowData.init(20,@"防御猬",@"穆斯"));
			datas.Add(sheet5_RowData.init(21,@"灵狐",@"贝尔"));
			// col_3 values are not unique: this row repeats the value of ID 12, and IDs 24 and 25
			// repeat those of IDs 5 and 14. A col_3s.IndexOf lookup therefore returns only the
			// earliest of the matching rows.
			datas.Add(sheet5_RowData.init(22,@"地精",@"海姆"));
			datas.Add(sheet5_RowData.init(23,@"邪魔",@"弗雷"));
			datas.Add(sheet5_RowData.init(24,@"陆行鸟",@"尼德"));
			datas.Add(sheet5_RowData.init(25,@"山猪",@"霍格"));
			datas.Add(sheet5_RowData.init(26,@"大头鸟",@"维达"));
			datas.Add(sheet5_RowData.init(27,@"人马",@"纳维"));
			datas.Add(sheet5_RowData.init(28,@"兽人",@"阿雷"));
			datas.Add(sheet5_RowData.init(29,@"锯齿兽",@"米格"));
			datas.Add(sheet5_RowData.init(30,@"剧毒飞蛾",@"达奇"));
			//excel end
            col_1s = new List<int>();
            // IDs run 1 to 30 in order, so index ID - 1 in any of these lists addresses the same
            // row.
            for(int i_1 =0; i_1 < datas.Count; i_1++)
            {
                col_1s.Add(datas[i_1].col_1);
            }

            col_2s = new List<string>();
            for(int i_2 =0; i_2 < datas.Count; i_2++)
            {
                col_2s.Add(datas[i_2].col_2);
            }

            col_3s = new List<string>();
            for(int i_3 =0; i_3 < datas.Count; i_3++)
            {
                col_3s.Add(datas[i_3].col_3);
            }

        }


			
    }
    public class sheet5_RowData
    {
        public int col_1;  //ID
        public string col_2;  //名称
        public string col_3;  //头领名
		
        /// <summary>
        /// The two string arguments share a type, so passing them in swapped order compiles and
        /// stores each in the other's field.
        /// </summary>
        public static sheet5_RowData init(int col_1, string col_2, string col_3)
        {
            return new sheet5_RowData
            {
			col_1 = col_1,
			col_2 = col_2,
			col_3 = col_3,
			
            };
        }
    }
	
}
