/*
 * Holds, on first request, one shared table of 21 rows with four string columns, built the same
 * way as the other sheet classes. The instanse getter creates the object, gives it an empty row
 * list and calls start. start adds the fixed rows and then copies each column into col_1s through
 * col_4s. The third and fourth columns hold message text with tokens in braces, and nothing in
 * this class replaces those tokens, so whatever reads the rows has to do it. Later reads of
 * instanse return the same object.
 */
using System.Security.Cryptography;
using System.Collections.Generic;
using UnityEngine;
namespace Excel
{
    public class sheet1
    {
        /// <summary>
        /// Per-column copies made once at the end of start; index i in each list matches datas[i].
        /// </summary>
        public List<string> col_1s;
        public List<string> col_2s;
        public List<string> col_3s;
        public List<string> col_4s;
        private static sheet1 _instanse = null;
        public static sheet1 instanse
        {
            //这一步是为了在每次调用的时候不会生成多余的行数据类，没有存储过的先存储，再调用
            get
            {
                if (_instanse == null)
                {
                    _instanse = new sheet1();
                    // Assigned before start, because start adds rows to this list straight away.
                    _instanse.datas = new List<sheet1_RowData>();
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

            datas.Add(sheet1_RowData.init("小怪", "副本，平原，草原，海边，树林", "你来到了{绿1}{地方名}{色}{换行}你遭遇了{黄1}{事件}{怪物种}{色}，战斗开始{换行}你成功的击杀了{黄1}{事件}{怪物种}{色}{换行}{换行}经验+{黄1}{获得经验}{色}  {换行}金钱+{黄1}{获得金钱}{色}{换行}{换行}", "你遭遇了{红1}{事件}{怪物种}{色}，战斗开始{换行}你苦战到最后一刻，最终还是被打败了{换行}{处理死亡}"));
            datas.Add(sheet1_RowData.init("精英怪物", "副本，平原，草原，海边，树林", "你来到了{绿1}{地方名}{色}{换行}你遭遇了{红1}{事件}{怪物种}{色}，战斗开始{换行}你成功的击杀了{红1}{事件}{怪物种}{色}{换行}{换行}经验+{黄1}{获得经验}{色}   {换行}基础材料+{黄1}{获得基础材料}{色}  {换行}", "你遭遇了{红2}{事件}{怪物种}{色}，战斗开始{换行}你苦战到最后一刻，最终还是被打败了{换行}{处理死亡}"));
            datas.Add(sheet1_RowData.init("BOSS", "副本", "你来到了{绿1}{地方名}{色}{换行}你遭遇了{红3}{事件}{怪物种}{怪物名}{怪物名}{色}，战斗开始{换行}你成功的击杀了{红3}{事件}{怪物名}{色}{换行}{换行}经验+{黄1}{获得经验}{色}{换行}珍稀材料+{黄1}{获得珍稀材料}{色}  {换行}", "你遭遇了{红3}{事件}{怪物种}{怪物名}{色}，战斗开始{换行}你苦战到最后一刻，最终还是被打败了{换行}{处理死亡}"));
            datas.Add(sheet1_RowData.init("决斗", "副本", "你来到了{绿1}{地方名}{色}，有人向你挑战，战斗开始{换行}最终你打败了无名{换行}{换行}获得名声{绿3}{得到名声}{色}{换行}", "你遭遇了{红3}{事件}{色}，战斗开始{换行}你苦战到最后一刻，最终还是被打败了{换行}{处理死亡}"));
            // Several rows, this one included, have an empty col_4, so reading col_4 for them
            // yields an empty string rather than null.
            datas.Add(sheet1_RowData.init("魔王", "魔王城堡", "挑战{绿1}{地方名}{色}{换行}{换行}{按钮进去}{按钮取消}{换行}", ""));
            // col_1 is not unique: this value appears on the four rows at indexes 5 to 8, and the
            // last three of them are identical. A search by col_1 or col_2 therefore stops at
            // index 5.
            datas.Add(sheet1_RowData.init("按钮进去", "按钮进去", "你战胜了魔王{换行}{换行}得到神器{绿3}{得到神器}{色}{换行}", "你遭遇了{红3}{事件}{色}，战斗开始{换行}你苦战到最后一刻，最终还是被打败了{换行}{处理死亡}"));
            datas.Add(sheet1_RowData.init("按钮进去", "按钮进去", "你战胜了魔王{换行}把魔王城堡翻了个底底朝天，还是一无所获{换行}", "你遭遇了{红3}{事件}{色}，战斗开始{换行}你苦战到最后一刻，最终还是被打败了{换行}{处理死亡}"));
            datas.Add(sheet1_RowData.init("按钮进去", "按钮进去", "你战胜了魔王{换行}把魔王城堡翻了个底底朝天，还是一无所获{换行}", "你遭遇了{红3}{事件}{色}，战斗开始{换行}你苦战到最后一刻，最终还是被打败了{换行}{处理死亡}"));
            datas.Add(sheet1_RowData.init("按钮进去", "按钮进去", "你战胜了魔王{换行}把魔王城堡翻了个底底朝天，还是一无所获{换行}", "你遭遇了{红3}{事件}{色}，战斗开始{换行}你苦战到最后一刻，最终还是被打败了{换行}{处理死亡}"));
            datas.Add(sheet1_RowData.init("按钮进去", "按钮进去", "你战胜了魔王{换行}把魔王城堡翻了个底底朝天，还是一无所获{换行}", "你遭遇了{红3}{事件}{色}，战斗开始{换行}你苦战到最后一刻，最终还是被打败了{换行}{处理死亡}"));
            datas.Add(sheet1_RowData.init("买坐骑", "驿站", "少侠，这里你可以购坐骑。{换行}{换行}需要金钱{需要金钱}{换行}{按钮购买坐骑}{按钮取消}", ""));
            // In rows like this one, col_1 and col_2 hold the same text, which also appears in
            // braces in the third column of the row before. The match is by text alone, since no
            // field in this class links the two rows.
            datas.Add(sheet1_RowData.init("按钮购买坐骑", "按钮购买坐骑", "购买成功{换行}获得新坐骑{绿1}{坐骑}{色}", "购买失败"));
            datas.Add(sheet1_RowData.init("招新同伴", "雇佣兵同伴", "少侠，这里你可以招募同伴与你作战{换行}需要金钱{需要金钱}{换行}{按钮招募}{按钮取消}", ""));
            datas.Add(sheet1_RowData.init("按钮招募", "按钮招募", "招募成功{换行}{换行}你获得新同伴{绿1}{得到新同伴}{色}", "招募失败"));
            datas.Add(sheet1_RowData.init("锻造装备", "基地", "少侠，我这里可以帮你升级装备{换行}{换行}需要金钱{需要金钱}{换行}需要普通材料{需要基础材料} {换行}需要珍稀材料{需要珍稀材料}{换行}{换行}{按钮铸造}{按钮取消}", ""));
            datas.Add(sheet1_RowData.init("按钮铸造", "按钮铸造", "铸造成功{换行}{换行}获得新装备{绿2}{得到新装备}{色}", "铸造失败"));
            datas.Add(sheet1_RowData.init("出海", "港口", "少侠，出海闯闯？{换行}需要金钱{需要金钱}{换行}{按钮钓鱼}{按钮取消}", ""));
            datas.Add(sheet1_RowData.init("按钮钓鱼", "按钮钓鱼", "你钓到大鱼，卖了换钱{换行}获得金钱{黄1}{获得金钱}{色}", "突遭暴雨，无获而返"));
            datas.Add(sheet1_RowData.init("学技能", "修行", "少侠，想要学些技能不{换行}需要金钱{需要金钱}{换行}{按钮学技能}{按钮取消}", ""));
            datas.Add(sheet1_RowData.init("按钮学技能", "按钮学技能", "你遭遇了{事件}{换行}获得新技能{绿2}{增加技能}{色}", "学技能失败"));
            datas.Add(sheet1_RowData.init("传送", "传送门", "一阵吹风，你被送到了另一个地方", ""));
            //统一存储，方便之后便利取用，存储对应的列数据
            this.col_1s = new List<string>();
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
            // col_4 is copied last, after the other three loops, and all four lists end with 21
            // entries.
            this.col_4s = new List<string>();
            for (int i = 0; i < this.datas.Count; i++)
            {
                this.col_4s.Add(this.datas[i].col_4);
            }
        }
        public List<sheet1_RowData> datas;
    }
    /// <summary>
    /// One row of the table. init copies its four arguments unchanged and checks nothing.
    /// </summary>
    public class sheet1_RowData
    {
        public string col_1;
        public string col_2;
        public string col_3;
        public string col_4;
        public static sheet1_RowData init(string col_1, string col_2, string col_3, string col_4)
        {
            return new sheet1_RowData
            {
                col_1 = col_1,
                col_2 = col_2,
                col_3 = col_3,
                col_4 = col_4
            };
        }
    }
}
