/*
 * Holds eight fixed text rows with no ID column, built once on the first read of instanse. The
 * getter creates the object and an empty datas list, then start adds the rows through
 * sheet6_RowData.init. start also copies the four string fields into col_1s to col_4s, which stay
 * index-aligned with datas.
 */
using System.Collections.Generic;
using Excel;
/*战斗系统*/
namespace Excel
{
    public class sheet6
    {
        /// <summary>
        /// col_1s has only two distinct values, four rows each, so rows are found by index or by
        /// filtering, not by a unique key.
        /// </summary>
        public List<string> col_1s;
        public List<string> col_2s;
        public List<string> col_3s;
        public List<string> col_4s;

        private static sheet6 _instanse = null;
        public List<sheet6_RowData> datas;
        public static sheet6 instanse
        {
            get
            {
                if (_instanse == null)
                {
                    _instanse = new sheet6();
                    _instanse.datas = new List<sheet6_RowData>();
                    _instanse.start();
                }

                return _instanse;
            }
        }

        void start()
        {
			//excel start
			datas.Add(sheet6_RowData.init(@"精英怪物",@"副本，平原，草原，海边，树林",@"你来到了{绿1}{地方名}{色}{换行}你遭遇了{红1}{事件}{怪物种}{色}，战斗开始{换行}你发现自己的实力远不如{红1}{事件}{怪物种}{色}，既拔腿逃跑成功了。",@""));
			// col_3 text keeps its brace tokens, such as {换行}, exactly as written, since this
			// class does no substitution on them. col_2 lists places separated by the full-width
			// comma ，, so splitting on an ASCII comma would return the whole string as one item.
			// col_4 is empty on every row.
			datas.Add(sheet6_RowData.init(@"精英怪物",@"副本，平原，草原，海边，树林",@"你来到了{绿1}{地方名}{色}{换行}你遭遇了{红1}{事件}{怪物种}{色}，战斗开始{换行}你苦战到最后一刻，眼看就要被{红1}{事件}{怪物种}{色}倒下时，一位神秘英雄冲了上来使用了{随机技能}，直接秒杀了{红1}{事件}{怪物种}{色}",@""));
			datas.Add(sheet6_RowData.init(@"精英怪物",@"副本，平原，草原，海边，树林",@"你来到了{绿1}{地方名}{色}{换行}你遭遇了{红1}{事件}{怪物种}{色}，战斗开始{换行}你正准备对{红1}{事件}{怪物种}{色}进行偷袭，可惜被{红1}{事件}{怪物种}{色}觉察到了你的脚步声。{换行}感觉到危机的{红1}{事件}{怪物种}{色}迅速逃离了你的视线。",@""));
			datas.Add(sheet6_RowData.init(@"精英怪物",@"副本，平原，草原，海边，树林",@"你来到了{绿1}{地方名}{色}{换行}你遭遇了{红1}{事件}{怪物种}{色}，战斗开始{换行}巧的是，附近的一位战士{随机救星}优先攻击了{红1}{事件}{怪物种}{色}。{换行}你很无奈的离开了",@""));
			// Rows 5 to 8 repeat the four texts of rows 1 to 4 in the same order, with {红3} in
			// place of {红1} and an extra {怪物名} token after each {怪物种}.
			datas.Add(sheet6_RowData.init(@"BOSS",@"副本，平原，草原，海边，树林",@"你来到了{绿1}{地方名}{色}{换行}你遭遇了{红3}{事件}{怪物种}{怪物名}{色}，战斗开始{换行}你发现自己的实力远不如{红3}{事件}{怪物种}{怪物名}{色}，既拔腿逃跑成功了。",@""));
			datas.Add(sheet6_RowData.init(@"BOSS",@"副本，平原，草原，海边，树林",@"你来到了{绿1}{地方名}{色}{换行}你遭遇了{红3}{事件}{怪物种}{怪物名}{色}，战斗开始{换行}你苦战到最后一刻，眼看就要被{红3}{事件}{怪物种}{怪物名}{色}倒下时，一位神秘英雄冲了上来使用了{随机技能}，直接秒杀了{红3}{事件}{怪物种}{怪物名}{色}",@""));
			datas.Add(sheet6_RowData.init(@"BOSS",@"副本，平原，草原，海边，树林",@"你来到了{绿1}{地方名}{色}{换行}你遭遇了{红3}{事件}{怪物种}{怪物名}{色}，战斗开始{换行}你正准备对{红3}{事件}{怪物种}{怪物名}{色}进行偷袭，可惜被{红3}{事件}{怪物种}{怪物名}{色}觉察到了你的脚步声。{换行}感觉到危机的{红3}{事件}{怪物种}{怪物名}{色}迅速逃离了你的视线。",@""));
			datas.Add(sheet6_RowData.init(@"BOSS",@"副本，平原，草原，海边，树林",@"你来到了{绿1}{地方名}{色}{换行}你遭遇了{红3}{事件}{怪物种}{怪物名}{色}，战斗开始{换行}巧的是，附近的一位战士{随机救星}优先攻击了{红3}{事件}{怪物种}{怪物名}{色}。{换行}你很无奈的离开了",@""));
			//excel end
            col_1s = new List<string>();
            // Each pass copies string references in row order, so entry i of every list belongs to
            // datas[i].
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

            col_4s = new List<string>();
            for(int i_4 =0; i_4 < datas.Count; i_4++)
            {
                col_4s.Add(datas[i_4].col_4);
            }

        }


			
    }
    public class sheet6_RowData
    {
        public string col_1;  //类型
        public string col_2;  //场所
        public string col_3;  //描述
        public string col_4;  //战斗
		
        /// <summary>
        /// All four parameters are strings, so an argument placed in the wrong position still
        /// compiles and lands in another field.
        /// </summary>
        public static sheet6_RowData init(string col_1, string col_2, string col_3, string col_4)
        {
            return new sheet6_RowData
            {
			col_1 = col_1,
			col_2 = col_2,
			col_3 = col_3,
			col_4 = col_4,
			
            };
        }
    }
	
}
