/*
 * Creates eleven tables of fixed data on the first run and refreshes their rows on later runs
 * whenever the stored data version is older than GetVersion. Generate visits the tables in a fixed
 * order. A missing table is created and filled with one BulkInsert through the IOrm interface. A
 * table that already exists is refreshed only when DbInfo is missing or its first row holds a
 * smaller number; that refresh runs raw SQL on the underlying helper between begin and end, checks
 * each seed row by key, and then inserts or rewrites it. The version is written into DbInfo last,
 * after every table has been handled.
 */
using System.Collections.Generic;
using jalriNor.Datas.Sqlites.Orm;

namespace jalriNor.Excel
{
    /// <summary>
    /// Every row this class writes is a literal in its own code. GetVersion is virtual, so a
    /// subclass can return a larger number and make the next Generate refresh every existing table
    /// once more.
    /// </summary>
    public class FlipMasterGenerator : Generator
    {
        /// <summary>
        /// The class has no fields, so the constructor sets nothing. Each Generate call starts only
        /// from what the database already holds and from GetVersion.
        /// </summary>
        public FlipMasterGenerator()
        {
        }
        
        /// <summary>
        /// sqliteHelper must not be null. Any refresh also needs it to be a YxSqliteOrmHelper: the
        /// 'as' cast gives null for any other IOrm, and the member access that follows then throws
        /// NullReferenceException. A database in which every table is new uses only IOrm members.
        /// The tables are independent, so a database missing only TricksInfo gets TricksInfo seeded
        /// while the other ten go through the version check. An exception from int.Parse or from a
        /// query leaves the method before the version row is written, so the next call runs the
        /// same checks again.
        /// </summary>
        public override void Generate(IOrm sqliteHelper, List<GenerateInfo> generateInfos)
        {
            // StageInfo comes first. When its table is missing, the table is created and seeded
            // here, and the else-if refresh that follows is skipped for it in this run. A freshly
            // seeded table is therefore not also rewritten by the raw SQL.
            if (sqliteHelper.IsTableExist<StageInfo>() == false)
            {
                // CreateTable runs before the list is built because the BulkInsert at the end of
                // this block writes into the table it makes. Reversing the order would send the
                // insert to a table that does not exist yet.
                sqliteHelper.CreateTable<StageInfo>();                
				// The list holds sixty rows, Level 1 to 60 in ascending order. Nothing is written
				// until the list is complete and BulkInsert receives it whole.
				List<StageInfo> list = new List<StageInfo>();
                // Level 1 is a mode 1 row. All sixty seed rows share energy 1, tricks '1.0' and
                // star 0. By mode there are ten rows of mode 0, twenty-five of mode 1, fourteen of
                // mode 2 and eleven of mode 3.
                var d = new StageInfo();
					d.Level = 1;
					// Within each mode, task_1 never decreases as Level rises. Mode 1 runs from
					// 400 here up to 3200 at level 58, mode 2 runs from 5 to 30, mode 3 runs from
					// 3 to 23, and mode 0 rows hold 0.
					d.mode = 1;
					d.task_1 = 400;
					// task_2 and task_3 hold a word and a number joined by '#', here 'time#60' and
					// 'step#30'. The words used across the table are time, step, trick, tra, cha
					// and sce. The mode 0 rows store '0.0' in both fields instead.
					d.task_2 = "time#60";
					d.task_3 = "step#30";
					// bonus_frequency is 0 on all rows except the ten mode 0 rows, which are the
					// only ones that set it.
					d.bonus_frequency = 0;
					// trampoline is 0 except at levels 11, 33 and 51, which hold 15, 12 and 13.
					d.trampoline = 0;
					// For rows of modes 1 to 3, level_reward is 150 up to level 36 and 350 from
					// level 37 on. Mode 0 rows give 300 up to level 36 and 500 from level 42 on.
					d.level_reward = 150;
					d.energy = 1;
					d.tricks = "1.0";
					// star starts at 0 in each seed row. The SQL insert on the refresh path also
					// writes 0 for a level that was missing.
					d.star = 0;
                			// Each object is added right after its fields are set, so the list
                			// order is the Level order and BulkInsert receives the levels
                			// ascending.
                			list.Add(d);
                // Level 2 is the first mode 2 row. Its task_1 is 5, far below the mode 1 values
                // around it.
                var e = new StageInfo();
					e.Level = 2;
					e.mode = 2;
					e.task_1 = 5;
					e.task_2 = "trick#2";
					e.task_3 = "time#60";
					e.bonus_frequency = 0;
					e.trampoline = 0;
					e.level_reward = 150;
					e.energy = 1;
					e.tricks = "1.0";
					e.star = 0;
                			list.Add(e);
                // Level 3 repeats mode 2 and task_1 5. It differs from level 2 only in task_2,
                // which is 'step#9' instead of 'trick#2'.
                var f = new StageInfo();
					f.Level = 3;
					f.mode = 2;
					f.task_1 = 5;
					f.task_2 = "step#9";
					f.task_3 = "time#60";
					f.bonus_frequency = 0;
					f.trampoline = 0;
					f.level_reward = 150;
					f.energy = 1;
					f.tricks = "1.0";
					f.star = 0;
                			list.Add(f);
                // Level 4 returns to mode 1 with task_1 500, the second value in the mode 1
                // sequence 400, 500, 600, 800, 1000.
                var g = new StageInfo();
					g.Level = 4;
					g.mode = 1;
					g.task_1 = 500;
					g.task_2 = "step#10";
					g.task_3 = "trick#2";
					g.bonus_frequency = 0;
					g.trampoline = 0;
					g.level_reward = 150;
					g.energy = 1;
					g.tricks = "1.0";
					g.star = 0;
                			list.Add(g);
                // Level 5 keeps mode 1, raises task_1 to 600 and lowers the time string to
                // 'time#50', where level 1 had 'time#60'.
                var h = new StageInfo();
					h.Level = 5;
					h.mode = 1;
					h.task_1 = 600;
					h.task_2 = "time#50";
					h.task_3 = "step#11";
					h.bonus_frequency = 0;
					h.trampoline = 0;
					h.level_reward = 150;
					h.energy = 1;
					h.tricks = "1.0";
					h.star = 0;
                			list.Add(h);
                // Level 6 is the first mode 0 row: task_1 0, both task strings '0.0',
                // bonus_frequency 30 and level_reward 300. Every sixth level up to 60 has this
                // shape, with bonus_frequency falling 30, 25, 20, 18, 14, 12, 10, 10, 8, 8.
                var i = new StageInfo();
					i.Level = 6;
					i.mode = 0;
					i.task_1 = 0;
					i.task_2 = "0.0";
					i.task_3 = "0.0";
					i.bonus_frequency = 30;
					i.trampoline = 0;
					i.level_reward = 300;
					i.energy = 1;
					i.tricks = "1.0";
					i.star = 0;
                			list.Add(i);
                // Level 7 is the third mode 2 row. Its task_1 of 6 continues the mode 2 sequence
                // 5, 5, 6, 10, 12, 15.
                var j = new StageInfo();
					j.Level = 7;
					j.mode = 2;
					j.task_1 = 6;
					j.task_2 = "trick#3";
					j.task_3 = "step#10";
					j.bonus_frequency = 0;
					j.trampoline = 0;
					j.level_reward = 150;
					j.energy = 1;
					j.tricks = "1.0";
					j.star = 0;
                			list.Add(j);
                // Level 8 is the first mode 3 row and the first to use the 'tra#' form, 'tra#13',
                // in task_2.
                var k = new StageInfo();
					k.Level = 8;
					k.mode = 3;
					k.task_1 = 3;
					k.task_2 = "tra#13";
					k.task_3 = "time#45";
					k.bonus_frequency = 0;
					k.trampoline = 0;
					k.level_reward = 150;
					k.energy = 1;
					k.tricks = "1.0";
					k.star = 0;
                			list.Add(k);
                var l = new StageInfo();
					l.Level = 9;
					l.mode = 1;
					l.task_1 = 800;
					l.task_2 = "time#60";
					l.task_3 = "step#12";
					l.bonus_frequency = 0;
					l.trampoline = 0;
					l.level_reward = 150;
					l.energy = 1;
					l.tricks = "1.0";
					l.star = 0;
                			list.Add(l);
                // Level 10 reaches task_1 1000 in mode 1, two steps after level 5's 600 (level 9
                // sits between at 800).
                var m = new StageInfo();
					m.Level = 10;
					m.mode = 1;
					m.task_1 = 1000;
					m.task_2 = "time#50";
					m.task_3 = "trick#4";
					m.bonus_frequency = 0;
					m.trampoline = 0;
					m.level_reward = 150;
					m.energy = 1;
					m.tricks = "1.0";
					m.star = 0;
                			list.Add(m);
                // Level 11 is the first row with a nonzero trampoline value, 15. It is also the
                // second mode 3 row, with task_1 4.
                var n = new StageInfo();
					n.Level = 11;
					n.mode = 3;
					n.task_1 = 4;
					n.task_2 = "step#20";
					n.task_3 = "time#50";
					n.bonus_frequency = 0;
					n.trampoline = 15;
					n.level_reward = 150;
					n.energy = 1;
					n.tricks = "1.0";
					n.star = 0;
                			list.Add(n);
                // Level 12, the second mode 0 row, lowers bonus_frequency to 25 and keeps
                // level_reward 300.
                var o = new StageInfo();
					o.Level = 12;
					o.mode = 0;
					o.task_1 = 0;
					o.task_2 = "0.0";
					o.task_3 = "0.0";
					o.bonus_frequency = 25;
					o.trampoline = 0;
					o.level_reward = 300;
					o.energy = 1;
					o.tricks = "1.0";
					o.star = 0;
                			list.Add(o);
                var p = new StageInfo();
					p.Level = 13;
					p.mode = 1;
					p.task_1 = 1200;
					p.task_2 = "time#55";
					p.task_3 = "step#15";
					p.bonus_frequency = 0;
					p.trampoline = 0;
					p.level_reward = 150;
					p.energy = 1;
					p.tricks = "1.0";
					p.star = 0;
                			list.Add(p);
                var q = new StageInfo();
					q.Level = 14;
					q.mode = 2;
					q.task_1 = 10;
					q.task_2 = "trick#5";
					q.task_3 = "time#40";
					q.bonus_frequency = 0;
					q.trampoline = 0;
					q.level_reward = 150;
					q.energy = 1;
					q.tricks = "1.0";
					q.star = 0;
                			list.Add(q);
                // Level 15 continues mode 1 at task_1 1300, 100 above level 13's 1200.
                var r = new StageInfo();
					r.Level = 15;
					r.mode = 1;
					r.task_1 = 1300;
					r.task_2 = "time#50";
					r.task_3 = "step#15";
					r.bonus_frequency = 0;
					r.trampoline = 0;
					r.level_reward = 150;
					r.energy = 1;
					r.tricks = "1.0";
					r.star = 0;
                			list.Add(r);
                var s = new StageInfo();
					s.Level = 16;
					s.mode = 1;
					s.task_1 = 1400;
					s.task_2 = "trick#6";
					s.task_3 = "time#45";
					s.bonus_frequency = 0;
					s.trampoline = 0;
					s.level_reward = 150;
					s.energy = 1;
					s.tricks = "1.0";
					s.star = 0;
                			list.Add(s);
                // Level 17 is a mode 3 row with task_1 6 and a 'trick#' string in task_3.
                var t = new StageInfo();
					t.Level = 17;
					t.mode = 3;
					t.task_1 = 6;
					t.task_2 = "step#25";
					t.task_3 = "trick#3";
					t.bonus_frequency = 0;
					t.trampoline = 0;
					t.level_reward = 150;
					t.energy = 1;
					t.tricks = "1.0";
					t.star = 0;
                			list.Add(t);
                // Level 18, the third mode 0 row, lowers bonus_frequency to 20.
                var u = new StageInfo();
					u.Level = 18;
					u.mode = 0;
					u.task_1 = 0;
					u.task_2 = "0.0";
					u.task_3 = "0.0";
					u.bonus_frequency = 20;
					u.trampoline = 0;
					u.level_reward = 300;
					u.energy = 1;
					u.tricks = "1.0";
					u.star = 0;
                			list.Add(u);
                var v = new StageInfo();
					v.Level = 19;
					v.mode = 1;
					v.task_1 = 1550;
					v.task_2 = "trick#5";
					v.task_3 = "step#25";
					v.bonus_frequency = 0;
					v.trampoline = 0;
					v.level_reward = 150;
					v.energy = 1;
					v.tricks = "1.0";
					v.star = 0;
                			list.Add(v);
                var w = new StageInfo();
					w.Level = 20;
					w.mode = 1;
					w.task_1 = 1600;
					w.task_2 = "time#45";
					w.task_3 = "trick#6";
					w.bonus_frequency = 0;
					w.trampoline = 0;
					w.level_reward = 150;
					w.energy = 1;
					w.tricks = "1.0";
					w.star = 0;
                			list.Add(w);
                // Level 21 is the first row to use the 'cha#' form, with 'cha#2' in task_2 under
                // mode 3.
                var x = new StageInfo();
					x.Level = 21;
					x.mode = 3;
					x.task_1 = 7;
					x.task_2 = "cha#2";
					x.task_3 = "time#60";
					x.bonus_frequency = 0;
					x.trampoline = 0;
					x.level_reward = 150;
					x.energy = 1;
					x.tricks = "1.0";
					x.star = 0;
                			list.Add(x);
                // Level 22 is the first row to use the 'sce#' form, with 'sce#2' in task_2 under
                // mode 2.
                var y = new StageInfo();
					y.Level = 22;
					y.mode = 2;
					y.task_1 = 12;
					y.task_2 = "sce#2";
					y.task_3 = "trick#8";
					y.bonus_frequency = 0;
					y.trampoline = 0;
					y.level_reward = 150;
					y.energy = 1;
					y.tricks = "1.0";
					y.star = 0;
                			list.Add(y);
                var z = new StageInfo();
					z.Level = 23;
					z.mode = 2;
					z.task_1 = 15;
					z.task_2 = "trick#9";
					z.task_3 = "time#40";
					z.bonus_frequency = 0;
					z.trampoline = 0;
					z.level_reward = 150;
					z.energy = 1;
					z.tricks = "1.0";
					z.star = 0;
                			list.Add(z);
                // Level 24, the fourth mode 0 row, has bonus_frequency 18.
                var aa = new StageInfo();
					aa.Level = 24;
					aa.mode = 0;
					aa.task_1 = 0;
					aa.task_2 = "0.0";
					aa.task_3 = "0.0";
					aa.bonus_frequency = 18;
					aa.trampoline = 0;
					aa.level_reward = 300;
					aa.energy = 1;
					aa.tricks = "1.0";
					aa.star = 0;
                			list.Add(aa);
                var ab = new StageInfo();
					ab.Level = 25;
					ab.mode = 1;
					ab.task_1 = 1700;
					ab.task_2 = "time#35";
					ab.task_3 = "step#20";
					ab.bonus_frequency = 0;
					ab.trampoline = 0;
					ab.level_reward = 150;
					ab.energy = 1;
					ab.tricks = "1.0";
					ab.star = 0;
                			list.Add(ab);
                var ac = new StageInfo();
					ac.Level = 26;
					ac.mode = 3;
					ac.task_1 = 10;
					ac.task_2 = "tra#13";
					ac.task_3 = "step#20";
					ac.bonus_frequency = 0;
					ac.trampoline = 0;
					ac.level_reward = 150;
					ac.energy = 1;
					ac.tricks = "1.0";
					ac.star = 0;
                			list.Add(ac);
                var ad = new StageInfo();
					ad.Level = 27;
					ad.mode = 2;
					ad.task_1 = 17;
					ad.task_2 = "sce#1";
					ad.task_3 = "step#20";
					ad.bonus_frequency = 0;
					ad.trampoline = 0;
					ad.level_reward = 150;
					ad.energy = 1;
					ad.tricks = "1.0";
					ad.star = 0;
                			list.Add(ad);
                var ae = new StageInfo();
					ae.Level = 28;
					ae.mode = 1;
					ae.task_1 = 1800;
					ae.task_2 = "time#35";
					ae.task_3 = "trick#10";
					ae.bonus_frequency = 0;
					ae.trampoline = 0;
					ae.level_reward = 150;
					ae.energy = 1;
					ae.tricks = "1.0";
					ae.star = 0;
                			list.Add(ae);
                var af = new StageInfo();
					af.Level = 29;
					af.mode = 1;
					af.task_1 = 1900;
					af.task_2 = "trick#10";
					af.task_3 = "time#35";
					af.bonus_frequency = 0;
					af.trampoline = 0;
					af.level_reward = 150;
					af.energy = 1;
					af.tricks = "1.0";
					af.star = 0;
                			list.Add(af);
                // Level 30, the fifth mode 0 row, has bonus_frequency 14.
                var ag = new StageInfo();
					ag.Level = 30;
					ag.mode = 0;
					ag.task_1 = 0;
					ag.task_2 = "0.0";
					ag.task_3 = "0.0";
					ag.bonus_frequency = 14;
					ag.trampoline = 0;
					ag.level_reward = 300;
					ag.energy = 1;
					ag.tricks = "1.0";
					ag.star = 0;
                			list.Add(ag);
                var ah = new StageInfo();
					ah.Level = 31;
					ah.mode = 1;
					ah.task_1 = 2000;
					ah.task_2 = "time#30";
					ah.task_3 = "trick#10";
					ah.bonus_frequency = 0;
					ah.trampoline = 0;
					ah.level_reward = 150;
					ah.energy = 1;
					ah.tricks = "1.0";
					ah.star = 0;
                			list.Add(ah);
                var ai = new StageInfo();
					ai.Level = 32;
					ai.mode = 2;
					ai.task_1 = 18;
					ai.task_2 = "sce#3";
					ai.task_3 = "tra#7";
					ai.bonus_frequency = 0;
					ai.trampoline = 0;
					ai.level_reward = 150;
					ai.energy = 1;
					ai.tricks = "1.0";
					ai.star = 0;
                			list.Add(ai);
                // Level 33 holds trampoline 12, the second of the three nonzero trampoline values,
                // next to 'tra#12' in task_3.
                var aj = new StageInfo();
					aj.Level = 33;
					aj.mode = 3;
					aj.task_1 = 12;
					aj.task_2 = "step#25";
					aj.task_3 = "tra#12";
					aj.bonus_frequency = 0;
					aj.trampoline = 12;
					aj.level_reward = 150;
					aj.energy = 1;
					aj.tricks = "1.0";
					aj.star = 0;
                			list.Add(aj);
                var ak = new StageInfo();
					ak.Level = 34;
					ak.mode = 1;
					ak.task_1 = 2100;
					ak.task_2 = "time#25";
					ak.task_3 = "step#20";
					ak.bonus_frequency = 0;
					ak.trampoline = 0;
					ak.level_reward = 150;
					ak.energy = 1;
					ak.tricks = "1.0";
					ak.star = 0;
                			list.Add(ak);
                var al = new StageInfo();
					al.Level = 35;
					al.mode = 1;
					al.task_1 = 2200;
					al.task_2 = "step#25";
					al.task_3 = "time#25";
					al.bonus_frequency = 0;
					al.trampoline = 0;
					al.level_reward = 150;
					al.energy = 1;
					al.tricks = "1.0";
					al.star = 0;
                			list.Add(al);
                // Level 36 is the last mode 0 row with level_reward 300. Its bonus_frequency is
                // 12.
                var am = new StageInfo();
					am.Level = 36;
					am.mode = 0;
					am.task_1 = 0;
					am.task_2 = "0.0";
					am.task_3 = "0.0";
					am.bonus_frequency = 12;
					am.trampoline = 0;
					am.level_reward = 300;
					am.energy = 1;
					am.tricks = "1.0";
					am.star = 0;
                			list.Add(am);
                // Level 37 is the first row of modes 1 to 3 to give level_reward 350, and every
                // later row of those modes does the same.
                var an = new StageInfo();
					an.Level = 37;
					an.mode = 2;
					an.task_1 = 20;
					an.task_2 = "trick#18";
					an.task_3 = "time#60";
					an.bonus_frequency = 0;
					an.trampoline = 0;
					an.level_reward = 350;
					an.energy = 1;
					an.tricks = "1.0";
					an.star = 0;
                			list.Add(an);
                var ao = new StageInfo();
					ao.Level = 38;
					ao.mode = 2;
					ao.task_1 = 22;
					ao.task_2 = "tra#9";
					ao.task_3 = "step#22";
					ao.bonus_frequency = 0;
					ao.trampoline = 0;
					ao.level_reward = 350;
					ao.energy = 1;
					ao.tricks = "1.0";
					ao.star = 0;
                			list.Add(ao);
                var ap = new StageInfo();
					ap.Level = 39;
					ap.mode = 1;
					ap.task_1 = 2300;
					ap.task_2 = "step#25";
					ap.task_3 = "time#25";
					ap.bonus_frequency = 0;
					ap.trampoline = 0;
					ap.level_reward = 350;
					ap.energy = 1;
					ap.tricks = "1.0";
					ap.star = 0;
                			list.Add(ap);
                var aq = new StageInfo();
					aq.Level = 40;
					aq.mode = 1;
					aq.task_1 = 2400;
					aq.task_2 = "trick#18";
					aq.task_3 = "time#60";
					aq.bonus_frequency = 0;
					aq.trampoline = 0;
					aq.level_reward = 350;
					aq.energy = 1;
					aq.tricks = "1.0";
					aq.star = 0;
                			list.Add(aq);
                var ar = new StageInfo();
					ar.Level = 41;
					ar.mode = 3;
					ar.task_1 = 14;
					ar.task_2 = "time#30";
					ar.task_3 = "step#25";
					ar.bonus_frequency = 0;
					ar.trampoline = 0;
					ar.level_reward = 350;
					ar.energy = 1;
					ar.tricks = "1.0";
					ar.star = 0;
                			list.Add(ar);
                // 'as' is a C# keyword, so this local needs the @ prefix; '@as' is simply the
                // identifier 'as'. Level 42 is the first mode 0 row with level_reward 500.
                var @as = new StageInfo();
					@as.Level = 42;
					@as.mode = 0;
					@as.task_1 = 0;
					@as.task_2 = "0.0";
					@as.task_3 = "0.0";
					@as.bonus_frequency = 10;
					@as.trampoline = 0;
					@as.level_reward = 500;
					@as.energy = 1;
					@as.tricks = "1.0";
					@as.star = 0;
                			list.Add(@as);
                var at = new StageInfo();
					at.Level = 43;
					at.mode = 1;
					at.task_1 = 2500;
					at.task_2 = "step#25";
					at.task_3 = "time#30";
					at.bonus_frequency = 0;
					at.trampoline = 0;
					at.level_reward = 350;
					at.energy = 1;
					at.tricks = "1.0";
					at.star = 0;
                			list.Add(at);
                var au = new StageInfo();
					au.Level = 44;
					au.mode = 1;
					au.task_1 = 2600;
					au.task_2 = "step#25";
					au.task_3 = "tra#11";
					au.bonus_frequency = 0;
					au.trampoline = 0;
					au.level_reward = 350;
					au.energy = 1;
					au.tricks = "1.0";
					au.star = 0;
                			list.Add(au);
                var av = new StageInfo();
					av.Level = 45;
					av.mode = 3;
					av.task_1 = 15;
					av.task_2 = "step#20";
					av.task_3 = "trick#12";
					av.bonus_frequency = 0;
					av.trampoline = 0;
					av.level_reward = 350;
					av.energy = 1;
					av.tricks = "1.0";
					av.star = 0;
                			list.Add(av);
                var aw = new StageInfo();
					aw.Level = 46;
					aw.mode = 1;
					aw.task_1 = 2700;
					aw.task_2 = "trick#15";
					aw.task_3 = "time#50";
					aw.bonus_frequency = 0;
					aw.trampoline = 0;
					aw.level_reward = 350;
					aw.energy = 1;
					aw.tricks = "1.0";
					aw.star = 0;
                			list.Add(aw);
                var ax = new StageInfo();
					ax.Level = 47;
					ax.mode = 2;
					ax.task_1 = 25;
					ax.task_2 = "sce#4";
					ax.task_3 = "step#30";
					ax.bonus_frequency = 0;
					ax.trampoline = 0;
					ax.level_reward = 350;
					ax.energy = 1;
					ax.tricks = "1.0";
					ax.star = 0;
                			list.Add(ax);
                // Level 48 repeats level 42's bonus_frequency of 10 and level_reward of 500.
                var ay = new StageInfo();
					ay.Level = 48;
					ay.mode = 0;
					ay.task_1 = 0;
					ay.task_2 = "0.0";
					ay.task_3 = "0.0";
					ay.bonus_frequency = 10;
					ay.trampoline = 0;
					ay.level_reward = 500;
					ay.energy = 1;
					ay.tricks = "1.0";
					ay.star = 0;
                			list.Add(ay);
                // Level 49 is the only row with a 'sce#' string in task_3. Elsewhere that form
                // appears only in task_2.
                var az = new StageInfo();
					az.Level = 49;
					az.mode = 1;
					az.task_1 = 2800;
					az.task_2 = "step#30";
					az.task_3 = "sce#1";
					az.bonus_frequency = 0;
					az.trampoline = 0;
					az.level_reward = 350;
					az.energy = 1;
					az.tricks = "1.0";
					az.star = 0;
                			list.Add(az);
                var ba = new StageInfo();
					ba.Level = 50;
					ba.mode = 1;
					ba.task_1 = 2900;
					ba.task_2 = "time#40";
					ba.task_3 = "step#25";
					ba.bonus_frequency = 0;
					ba.trampoline = 0;
					ba.level_reward = 350;
					ba.energy = 1;
					ba.tricks = "1.0";
					ba.star = 0;
                			list.Add(ba);
                // Level 51 holds trampoline 13, the last nonzero trampoline value in the table.
                var bb = new StageInfo();
					bb.Level = 51;
					bb.mode = 3;
					bb.task_1 = 17;
					bb.task_2 = "step#25";
					bb.task_3 = "tra#9";
					bb.bonus_frequency = 0;
					bb.trampoline = 13;
					bb.level_reward = 350;
					bb.energy = 1;
					bb.tricks = "1.0";
					bb.star = 0;
                			list.Add(bb);
                var bc = new StageInfo();
					bc.Level = 52;
					bc.mode = 2;
					bc.task_1 = 26;
					bc.task_2 = "step#20";
					bc.task_3 = "trick#20";
					bc.bonus_frequency = 0;
					bc.trampoline = 0;
					bc.level_reward = 350;
					bc.energy = 1;
					bc.tricks = "1.0";
					bc.star = 0;
                			list.Add(bc);
                var bd = new StageInfo();
					bd.Level = 53;
					bd.mode = 2;
					bd.task_1 = 28;
					bd.task_2 = "tra#5";
					bd.task_3 = "step#15";
					bd.bonus_frequency = 0;
					bd.trampoline = 0;
					bd.level_reward = 350;
					bd.energy = 1;
					bd.tricks = "1.0";
					bd.star = 0;
                			list.Add(bd);
                // Level 54 lowers bonus_frequency to 8, the smallest value in the table, and level
                // 60 repeats it.
                var be = new StageInfo();
					be.Level = 54;
					be.mode = 0;
					be.task_1 = 0;
					be.task_2 = "0.0";
					be.task_3 = "0.0";
					be.bonus_frequency = 8;
					be.trampoline = 0;
					be.level_reward = 500;
					be.energy = 1;
					be.tricks = "1.0";
					be.star = 0;
                			list.Add(be);
                var bf = new StageInfo();
					bf.Level = 55;
					bf.mode = 1;
					bf.task_1 = 3000;
					bf.task_2 = "step#30";
					bf.task_3 = "time#40";
					bf.bonus_frequency = 0;
					bf.trampoline = 0;
					bf.level_reward = 350;
					bf.energy = 1;
					bf.tricks = "1.0";
					bf.star = 0;
                			list.Add(bf);
                var bg = new StageInfo();
					bg.Level = 56;
					bg.mode = 3;
					bg.task_1 = 20;
					bg.task_2 = "cha#3";
					bg.task_3 = "time#40";
					bg.bonus_frequency = 0;
					bg.trampoline = 0;
					bg.level_reward = 350;
					bg.energy = 1;
					bg.tricks = "1.0";
					bg.star = 0;
                			list.Add(bg);
                var bh = new StageInfo();
					bh.Level = 57;
					bh.mode = 3;
					bh.task_1 = 23;
					bh.task_2 = "step#30";
					bh.task_3 = "trick#15";
					bh.bonus_frequency = 0;
					bh.trampoline = 0;
					bh.level_reward = 350;
					bh.energy = 1;
					bh.tricks = "1.0";
					bh.star = 0;
                			list.Add(bh);
                // Level 58 holds the largest task_1 of the table, 3200. That is a step of 200 over
                // level 55's 3000, where earlier mode 1 steps were mostly 100.
                var bi = new StageInfo();
					bi.Level = 58;
					bi.mode = 1;
					bi.task_1 = 3200;
					bi.task_2 = "time#40";
					bi.task_3 = "tra#14";
					bi.bonus_frequency = 0;
					bi.trampoline = 0;
					bi.level_reward = 350;
					bi.energy = 1;
					bi.tricks = "1.0";
					bi.star = 0;
                			list.Add(bi);
                var bj = new StageInfo();
					bj.Level = 59;
					bj.mode = 2;
					bj.task_1 = 30;
					bj.task_2 = "time#45";
					bj.task_3 = "cha#4";
					bj.bonus_frequency = 0;
					bj.trampoline = 0;
					bj.level_reward = 350;
					bj.energy = 1;
					bj.tricks = "1.0";
					bj.star = 0;
                			list.Add(bj);
                // Level 60 ends the list: mode 0 with bonus_frequency 8 and level_reward 500.
                var bk = new StageInfo();
					bk.Level = 60;
					bk.mode = 0;
					bk.task_1 = 0;
					bk.task_2 = "0.0";
					bk.task_3 = "0.0";
					bk.bonus_frequency = 8;
					bk.trampoline = 0;
					bk.level_reward = 500;
					bk.energy = 1;
					bk.tricks = "1.0";
					bk.star = 0;
                			list.Add(bk);
                // One call writes all sixty rows. The element type is passed as typeof(StageInfo)
                // together with the list.
                sqliteHelper.BulkInsert(list, typeof(StageInfo));
            }
            else if (sqliteHelper.IsTableExist<DbInfo>() == false || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // This refresh runs only when StageInfo existed before this call and the condition
                // above holds: either DbInfo is missing, or the first DbInfo row's value, read as
                // an int, is below GetVersion. '||' stops at the first true operand, so SelectAll
                // is never called on a missing DbInfo table. For example, a stored '3' with
                // GetVersion 4 gives 3 < 4 and refreshes, while a stored '4' skips. int.Parse
                // throws FormatException if that value is not an integer. The raw helper is taken
                // because everything that follows is plain SQL text.
                var sqliteTransactionHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // 'begin' opens a transaction, and the 'end' after level 60 commits it (END is
                // SQLite's alias for COMMIT). The 120 statements for sixty levels therefore reach
                // the database together rather than as separate commits.
                sqliteTransactionHelper.ExecuteNonQuery("begin");
                // SELECT EXISTS returns one row with one column: 1 if some row matches and 0 if
                // none does. The level is given as the text '1.0', and SQLite compares it under
                // the Level column's type affinity. The UPDATE below filters on the same literal,
                // so the row this check finds is the row that UPDATE rewrites.
                var result_392 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='1.0')");
                // The value is unboxed straight to long. This works only if the result comes back
                // as a 64-bit integer; any other boxed type throws InvalidCastException here.
                if ((long)result_392.Rows[0][0] == 0)
                {
                	// With no match, REPLACE acts as a plain INSERT of all eleven columns, star 0
                	// included. If the new row still clashes with a unique constraint, SQLite's
                	// REPLACE deletes the clashing row before inserting.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (1, 1, 400, 'time#60', 'step#30', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	// When the row exists, it is rewritten in place with the seed values; the
                	// player's star is kept.
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=1, mode=1, task_1=400, task_2='time#60', task_3='step#30', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='1.0'");
                }
                // Each level from 2 to 60 repeats the same check-then-write pair in ascending
                // order. These literals restate the seed objects above, but the two copies are
                // kept separately. A value changed in one must also be changed in the other, or
                // new and existing databases will hold different data.
                var result_866 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='2.0')");
                if ((long)result_866.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (2, 2, 5, 'trick#2', 'time#60', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	// The SET clause writes Level as the integer 2 while matching on the text
                	// '2.0', so the key keeps the same number after the rewrite.
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=2, mode=2, task_1=5, task_2='trick#2', task_3='time#60', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='2.0'");
                }
                var result_388 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='3.0')");
                if ((long)result_388.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (3, 2, 5, 'step#9', 'time#60', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=3, mode=2, task_1=5, task_2='step#9', task_3='time#60', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='3.0'");
                }
                var result_320 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='4.0')");
                if ((long)result_320.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (4, 1, 500, 'step#10', 'trick#2', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=4, mode=1, task_1=500, task_2='step#10', task_3='trick#2', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='4.0'");
                }
                var result_892 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='5.0')");
                if ((long)result_892.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (5, 1, 600, 'time#50', 'step#11', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=5, mode=1, task_1=600, task_2='time#50', task_3='step#11', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='5.0'");
                }
                var result_523 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='6.0')");
                if ((long)result_523.Rows[0][0] == 0)
                {
                	// A missing level 6 is inserted with bonus_frequency 30 and level_reward 300,
                	// the same values as its seed object.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (6, 0, 0, '0.0', '0.0', 30, 0, 300, 1, '1.0', 0)");
                }
                else
                {
                	// Level 6's UPDATE writes bonus_frequency 30 over whatever was stored, since
                	// every column listed in SET is overwritten.
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=6, mode=0, task_1=0, task_2='0.0', task_3='0.0', bonus_frequency=30, trampoline=0, level_reward=300, energy=1, tricks='1.0' WHERE Level='6.0'");
                }
                var result_910 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='7.0')");
                if ((long)result_910.Rows[0][0] == 0)
                {
                	// Level 7's pair writes task_1 6 and the strings 'trick#3' and 'step#10',
                	// matching the seed row.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (7, 2, 6, 'trick#3', 'step#10', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=7, mode=2, task_1=6, task_2='trick#3', task_3='step#10', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='7.0'");
                }
                var result_904 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='8.0')");
                if ((long)result_904.Rows[0][0] == 0)
                {
                	// Level 8 is the first refresh row written with mode 3, and the first with the
                	// 'tra#13' string.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (8, 3, 3, 'tra#13', 'time#45', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=8, mode=3, task_1=3, task_2='tra#13', task_3='time#45', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='8.0'");
                }
                var result_828 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='9.0')");
                if ((long)result_828.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (9, 1, 800, 'time#60', 'step#12', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=9, mode=1, task_1=800, task_2='time#60', task_3='step#12', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='9.0'");
                }
                var result_724 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='10.0')");
                if ((long)result_724.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (10, 1, 1000, 'time#50', 'trick#4', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=10, mode=1, task_1=1000, task_2='time#50', task_3='trick#4', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='10.0'");
                }
                var result_56 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='11.0')");
                if ((long)result_56.Rows[0][0] == 0)
                {
                	// Level 11 is the first refresh row with a nonzero trampoline, 15, in both the
                	// insert and the update. Only levels 33 and 51 do the same later.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (11, 3, 4, 'step#20', 'time#50', 0, 15, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=11, mode=3, task_1=4, task_2='step#20', task_3='time#50', bonus_frequency=0, trampoline=15, level_reward=150, energy=1, tricks='1.0' WHERE Level='11.0'");
                }
                var result_335 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='12.0')");
                if ((long)result_335.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (12, 0, 0, '0.0', '0.0', 25, 0, 300, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=12, mode=0, task_1=0, task_2='0.0', task_3='0.0', bonus_frequency=25, trampoline=0, level_reward=300, energy=1, tricks='1.0' WHERE Level='12.0'");
                }
                var result_187 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='13.0')");
                if ((long)result_187.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (13, 1, 1200, 'time#55', 'step#15', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=13, mode=1, task_1=1200, task_2='time#55', task_3='step#15', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='13.0'");
                }
                var result_515 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='14.0')");
                if ((long)result_515.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (14, 2, 10, 'trick#5', 'time#40', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=14, mode=2, task_1=10, task_2='trick#5', task_3='time#40', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='14.0'");
                }
                var result_503 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='15.0')");
                if ((long)result_503.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (15, 1, 1300, 'time#50', 'step#15', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=15, mode=1, task_1=1300, task_2='time#50', task_3='step#15', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='15.0'");
                }
                var result_601 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='16.0')");
                if ((long)result_601.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (16, 1, 1400, 'trick#6', 'time#45', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=16, mode=1, task_1=1400, task_2='trick#6', task_3='time#45', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='16.0'");
                }
                var result_917 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='17.0')");
                if ((long)result_917.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (17, 3, 6, 'step#25', 'trick#3', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=17, mode=3, task_1=6, task_2='step#25', task_3='trick#3', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='17.0'");
                }
                var result_118 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='18.0')");
                if ((long)result_118.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (18, 0, 0, '0.0', '0.0', 20, 0, 300, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=18, mode=0, task_1=0, task_2='0.0', task_3='0.0', bonus_frequency=20, trampoline=0, level_reward=300, energy=1, tricks='1.0' WHERE Level='18.0'");
                }
                var result_280 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='19.0')");
                if ((long)result_280.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (19, 1, 1550, 'trick#5', 'step#25', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=19, mode=1, task_1=1550, task_2='trick#5', task_3='step#25', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='19.0'");
                }
                var result_590 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='20.0')");
                if ((long)result_590.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (20, 1, 1600, 'time#45', 'trick#6', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=20, mode=1, task_1=1600, task_2='time#45', task_3='trick#6', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='20.0'");
                }
                var result_71 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='21.0')");
                if ((long)result_71.Rows[0][0] == 0)
                {
                	// Level 21's pair is the first to write a 'cha#' string, 'cha#2', into task_2.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (21, 3, 7, 'cha#2', 'time#60', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=21, mode=3, task_1=7, task_2='cha#2', task_3='time#60', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='21.0'");
                }
                var result_834 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='22.0')");
                if ((long)result_834.Rows[0][0] == 0)
                {
                	// Level 22's pair is the first to write a 'sce#' string, 'sce#2', into task_2.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (22, 2, 12, 'sce#2', 'trick#8', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=22, mode=2, task_1=12, task_2='sce#2', task_3='trick#8', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='22.0'");
                }
                var result_832 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='23.0')");
                if ((long)result_832.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (23, 2, 15, 'trick#9', 'time#40', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=23, mode=2, task_1=15, task_2='trick#9', task_3='time#40', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='23.0'");
                }
                var result_412 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='24.0')");
                if ((long)result_412.Rows[0][0] == 0)
                {
                	// A missing level 24 is inserted as a mode 0 row with bonus_frequency 18.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (24, 0, 0, '0.0', '0.0', 18, 0, 300, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=24, mode=0, task_1=0, task_2='0.0', task_3='0.0', bonus_frequency=18, trampoline=0, level_reward=300, energy=1, tricks='1.0' WHERE Level='24.0'");
                }
                var result_517 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='25.0')");
                if ((long)result_517.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (25, 1, 1700, 'time#35', 'step#20', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=25, mode=1, task_1=1700, task_2='time#35', task_3='step#20', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='25.0'");
                }
                var result_253 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='26.0')");
                if ((long)result_253.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (26, 3, 10, 'tra#13', 'step#20', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=26, mode=3, task_1=10, task_2='tra#13', task_3='step#20', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='26.0'");
                }
                var result_498 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='27.0')");
                if ((long)result_498.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (27, 2, 17, 'sce#1', 'step#20', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=27, mode=2, task_1=17, task_2='sce#1', task_3='step#20', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='27.0'");
                }
                var result_298 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='28.0')");
                if ((long)result_298.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (28, 1, 1800, 'time#35', 'trick#10', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=28, mode=1, task_1=1800, task_2='time#35', task_3='trick#10', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='28.0'");
                }
                var result_433 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='29.0')");
                if ((long)result_433.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (29, 1, 1900, 'trick#10', 'time#35', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=29, mode=1, task_1=1900, task_2='trick#10', task_3='time#35', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='29.0'");
                }
                var result_838 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='30.0')");
                if ((long)result_838.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (30, 0, 0, '0.0', '0.0', 14, 0, 300, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=30, mode=0, task_1=0, task_2='0.0', task_3='0.0', bonus_frequency=14, trampoline=0, level_reward=300, energy=1, tricks='1.0' WHERE Level='30.0'");
                }
                var result_60 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='31.0')");
                if ((long)result_60.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (31, 1, 2000, 'time#30', 'trick#10', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=31, mode=1, task_1=2000, task_2='time#30', task_3='trick#10', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='31.0'");
                }
                var result_777 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='32.0')");
                if ((long)result_777.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (32, 2, 18, 'sce#3', 'tra#7', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=32, mode=2, task_1=18, task_2='sce#3', task_3='tra#7', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='32.0'");
                }
                var result_326 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='33.0')");
                if ((long)result_326.Rows[0][0] == 0)
                {
                	// Level 33 writes trampoline 12 here and in the UPDATE that follows.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (33, 3, 12, 'step#25', 'tra#12', 0, 12, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=33, mode=3, task_1=12, task_2='step#25', task_3='tra#12', bonus_frequency=0, trampoline=12, level_reward=150, energy=1, tricks='1.0' WHERE Level='33.0'");
                }
                var result_990 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='34.0')");
                if ((long)result_990.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (34, 1, 2100, 'time#25', 'step#20', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=34, mode=1, task_1=2100, task_2='time#25', task_3='step#20', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='34.0'");
                }
                var result_38 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='35.0')");
                if ((long)result_38.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (35, 1, 2200, 'step#25', 'time#25', 0, 0, 150, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=35, mode=1, task_1=2200, task_2='step#25', task_3='time#25', bonus_frequency=0, trampoline=0, level_reward=150, energy=1, tricks='1.0' WHERE Level='35.0'");
                }
                var result_163 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='36.0')");
                if ((long)result_163.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (36, 0, 0, '0.0', '0.0', 12, 0, 300, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=36, mode=0, task_1=0, task_2='0.0', task_3='0.0', bonus_frequency=12, trampoline=0, level_reward=300, energy=1, tricks='1.0' WHERE Level='36.0'");
                }
                var result_635 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='37.0')");
                if ((long)result_635.Rows[0][0] == 0)
                {
                	// From level 37 on, rows of modes 1 to 3 write level_reward 350 in both
                	// statements, where earlier levels wrote 150.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (37, 2, 20, 'trick#18', 'time#60', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=37, mode=2, task_1=20, task_2='trick#18', task_3='time#60', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='37.0'");
                }
                var result_16 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='38.0')");
                if ((long)result_16.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (38, 2, 22, 'tra#9', 'step#22', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=38, mode=2, task_1=22, task_2='tra#9', task_3='step#22', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='38.0'");
                }
                var result_375 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='39.0')");
                if ((long)result_375.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (39, 1, 2300, 'step#25', 'time#25', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=39, mode=1, task_1=2300, task_2='step#25', task_3='time#25', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='39.0'");
                }
                var result_694 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='40.0')");
                if ((long)result_694.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (40, 1, 2400, 'trick#18', 'time#60', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=40, mode=1, task_1=2400, task_2='trick#18', task_3='time#60', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='40.0'");
                }
                var result_107 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='41.0')");
                if ((long)result_107.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (41, 3, 14, 'time#30', 'step#25', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=41, mode=3, task_1=14, task_2='time#30', task_3='step#25', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='41.0'");
                }
                var result_447 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='42.0')");
                if ((long)result_447.Rows[0][0] == 0)
                {
                	// Level 42 is the first mode 0 row refreshed with level_reward 500 instead of
                	// 300.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (42, 0, 0, '0.0', '0.0', 10, 0, 500, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=42, mode=0, task_1=0, task_2='0.0', task_3='0.0', bonus_frequency=10, trampoline=0, level_reward=500, energy=1, tricks='1.0' WHERE Level='42.0'");
                }
                var result_646 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='43.0')");
                if ((long)result_646.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (43, 1, 2500, 'step#25', 'time#30', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=43, mode=1, task_1=2500, task_2='step#25', task_3='time#30', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='43.0'");
                }
                var result_775 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='44.0')");
                if ((long)result_775.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (44, 1, 2600, 'step#25', 'tra#11', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=44, mode=1, task_1=2600, task_2='step#25', task_3='tra#11', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='44.0'");
                }
                var result_802 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='45.0')");
                if ((long)result_802.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (45, 3, 15, 'step#20', 'trick#12', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=45, mode=3, task_1=15, task_2='step#20', task_3='trick#12', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='45.0'");
                }
                var result_294 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='46.0')");
                if ((long)result_294.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (46, 1, 2700, 'trick#15', 'time#50', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=46, mode=1, task_1=2700, task_2='trick#15', task_3='time#50', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='46.0'");
                }
                var result_880 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='47.0')");
                if ((long)result_880.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (47, 2, 25, 'sce#4', 'step#30', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=47, mode=2, task_1=25, task_2='sce#4', task_3='step#30', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='47.0'");
                }
                var result_688 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='48.0')");
                if ((long)result_688.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (48, 0, 0, '0.0', '0.0', 10, 0, 500, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=48, mode=0, task_1=0, task_2='0.0', task_3='0.0', bonus_frequency=10, trampoline=0, level_reward=500, energy=1, tricks='1.0' WHERE Level='48.0'");
                }
                var result_578 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='49.0')");
                if ((long)result_578.Rows[0][0] == 0)
                {
                	// Level 49's pair writes 'sce#1' into task_3, the only refresh row that does
                	// so.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (49, 1, 2800, 'step#30', 'sce#1', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=49, mode=1, task_1=2800, task_2='step#30', task_3='sce#1', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='49.0'");
                }
                var result_803 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='50.0')");
                if ((long)result_803.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (50, 1, 2900, 'time#40', 'step#25', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=50, mode=1, task_1=2900, task_2='time#40', task_3='step#25', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='50.0'");
                }
                var result_303 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='51.0')");
                if ((long)result_303.Rows[0][0] == 0)
                {
                	// Level 51 writes trampoline 13, the last nonzero trampoline among the refresh
                	// statements.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (51, 3, 17, 'step#25', 'tra#9', 0, 13, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=51, mode=3, task_1=17, task_2='step#25', task_3='tra#9', bonus_frequency=0, trampoline=13, level_reward=350, energy=1, tricks='1.0' WHERE Level='51.0'");
                }
                var result_504 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='52.0')");
                if ((long)result_504.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (52, 2, 26, 'step#20', 'trick#20', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=52, mode=2, task_1=26, task_2='step#20', task_3='trick#20', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='52.0'");
                }
                var result_516 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='53.0')");
                if ((long)result_516.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (53, 2, 28, 'tra#5', 'step#15', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=53, mode=2, task_1=28, task_2='tra#5', task_3='step#15', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='53.0'");
                }
                var result_302 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='54.0')");
                if ((long)result_302.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (54, 0, 0, '0.0', '0.0', 8, 0, 500, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=54, mode=0, task_1=0, task_2='0.0', task_3='0.0', bonus_frequency=8, trampoline=0, level_reward=500, energy=1, tricks='1.0' WHERE Level='54.0'");
                }
                var result_26 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='55.0')");
                if ((long)result_26.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (55, 1, 3000, 'step#30', 'time#40', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=55, mode=1, task_1=3000, task_2='step#30', task_3='time#40', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='55.0'");
                }
                var result_318 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='56.0')");
                if ((long)result_318.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (56, 3, 20, 'cha#3', 'time#40', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=56, mode=3, task_1=20, task_2='cha#3', task_3='time#40', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='56.0'");
                }
                var result_889 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='57.0')");
                if ((long)result_889.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (57, 3, 23, 'step#30', 'trick#15', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=57, mode=3, task_1=23, task_2='step#30', task_3='trick#15', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='57.0'");
                }
                var result_120 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='58.0')");
                if ((long)result_120.Rows[0][0] == 0)
                {
                	// Level 58's pair writes task_1 3200, the largest in the table.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (58, 1, 3200, 'time#40', 'tra#14', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=58, mode=1, task_1=3200, task_2='time#40', task_3='tra#14', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='58.0'");
                }
                var result_50 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='59.0')");
                if ((long)result_50.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (59, 2, 30, 'time#45', 'cha#4', 0, 0, 350, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=59, mode=2, task_1=30, task_2='time#45', task_3='cha#4', bonus_frequency=0, trampoline=0, level_reward=350, energy=1, tricks='1.0' WHERE Level='59.0'");
                }
                var result_268 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StageInfo WHERE Level='60.0')");
                if ((long)result_268.Rows[0][0] == 0)
                {
                	// Level 60 is the last level checked. No statement covers a level beyond it,
                	// and no row is deleted, so any stored rows outside 1 to 60 stay as they are.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StageInfo(Level, mode, task_1, task_2, task_3, bonus_frequency, trampoline, level_reward, energy, tricks, star) VALUES (60, 0, 0, '0.0', '0.0', 8, 0, 500, 1, '1.0', 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StageInfo SET Level=60, mode=0, task_1=0, task_2='0.0', task_3='0.0', bonus_frequency=8, trampoline=0, level_reward=500, energy=1, tricks='1.0' WHERE Level='60.0'");
                }
                // Commits the level refresh. A later Generate that finds the current version
                // already stored skips this whole block.
                sqliteTransactionHelper.ExecuteNonQuery("end");
            }
            // TricksInfo takes its own path. Whether it is seeded depends only on whether this
            // table exists, whatever happened to StageInfo above.
            if (sqliteHelper.IsTableExist<TricksInfo>() == false)
            {
                // The table is created before the list is built so that BulkInsert has a table to
                // write into.
                sqliteHelper.CreateTable<TricksInfo>();                
				// Fifteen tricks, Number 1 to 15, grouped by Type: Kungfu 1 to 5, MJ's 6 to 8,
				// Yoga 9 to 14 and Super 15.
				List<TricksInfo> list = new List<TricksInfo>();
                // Number 1 is one of the four tricks seeded with Get true; the others are 7, 8 and
                // 11. All other tricks start with Get false.
                var d = new TricksInfo();
					d.Number = 1;
					d.Type = "Kungfu";
					d.Name = "Leopard";
					d.Animation = "GF1";
					// Value takes only 1, 2 or 3 across the fifteen rows.
					d.Value = 1;
					d.IconName = "Kungfu-leopard";
					// TrickTimes is a float, from 1.5 here up to 2.5 on Number 15. The SQL below
					// writes these as decimals such as 1.5 and 2.0.
					d.TrickTimes = 1.5f;
					d.Get = true;
                			list.Add(d);
                var e = new TricksInfo();
					e.Number = 2;
					e.Type = "Kungfu";
					e.Name = "Tiger";
					e.Animation = "GF2";
					e.Value = 1;
					e.IconName = "kungfu-tiger";
					e.TrickTimes = 1.6f;
					e.Get = false;
                			list.Add(e);
                var f = new TricksInfo();
					f.Number = 3;
					f.Type = "Kungfu";
					f.Name = "Snake";
					f.Animation = "GF3";
					f.Value = 2;
					f.IconName = "Kungfu-snake";
					f.TrickTimes = 1.7f;
					f.Get = false;
                			list.Add(f);
                var g = new TricksInfo();
					g.Number = 4;
					g.Type = "Kungfu";
					g.Name = "Horse";
					g.Animation = "GF4";
					g.Value = 2;
					g.IconName = "kungfu-horse";
					g.TrickTimes = 1.9f;
					g.Get = false;
                			list.Add(g);
                var h = new TricksInfo();
					h.Number = 5;
					h.Type = "Kungfu";
					h.Name = "Crane";
					// Number 5 is a Kungfu trick whose Animation is 'YJ13'. Animation, IconName
					// and Type are independent strings, each stored exactly as given.
					h.Animation = "YJ13";
					h.Value = 3;
					h.IconName = "kungfu-crane";
					h.TrickTimes = 2.2f;
					h.Get = false;
                			list.Add(h);
                var i = new TricksInfo();
					i.Number = 6;
					// The Type text contains an apostrophe. The C# literal needs no escape, but
					// the SQL literals on the refresh path must double it as 'MJ''s'.
					i.Type = "MJ's";
					i.Name = "Back Flip";
					i.Animation = "MJ1";
					i.Value = 2;
					i.IconName = "MJ1";
					i.TrickTimes = 1.8f;
					i.Get = false;
                			list.Add(i);
                var j = new TricksInfo();
					j.Number = 7;
					j.Type = "MJ's";
					j.Name = "Hands Up";
					j.Animation = "MJ2";
					j.Value = 1;
					j.IconName = "MJ3";
					j.TrickTimes = 2f;
					j.Get = true;
                			list.Add(j);
                var k = new TricksInfo();
					k.Number = 8;
					k.Type = "MJ's";
					k.Name = "Classic";
					k.Animation = "MJ3";
					k.Value = 1;
					k.IconName = "a";
					k.TrickTimes = 2.1f;
					k.Get = true;
                			list.Add(k);
                var l = new TricksInfo();
					l.Number = 9;
					l.Type = "Yoga";
					l.Name = "Knee";
					l.Animation = "YJ7";
					l.Value = 3;
					l.IconName = "yoga-lunge-knee";
					l.TrickTimes = 1.7f;
					l.Get = false;
                			list.Add(l);
                var m = new TricksInfo();
					m.Number = 10;
					m.Type = "Yoga";
					m.Name = "Balance";
					m.Animation = "YJ2";
					m.Value = 2;
					m.IconName = "b";
					m.TrickTimes = 2.2f;
					m.Get = false;
                			list.Add(m);
                var n = new TricksInfo();
					n.Number = 11;
					n.Type = "Yoga";
					n.Name = "Bow";
					n.Animation = "YJ10";
					n.Value = 1;
					n.IconName = "yoga-bow";
					n.TrickTimes = 1.6f;
					// Number 11 is the last of the four tricks seeded with Get true.
					n.Get = true;
                			list.Add(n);
                var o = new TricksInfo();
					o.Number = 12;
					o.Type = "Yoga";
					o.Name = "Bend";
					o.Animation = "YJ4";
					o.Value = 2;
					o.IconName = "yoga-forward_bend";
					o.TrickTimes = 1.9f;
					o.Get = false;
                			list.Add(o);
                var p = new TricksInfo();
					p.Number = 13;
					p.Type = "Yoga";
					p.Name = "Leg box";
					p.Animation = "YJ17";
					p.Value = 3;
					p.IconName = "yoga-leg-box";
					p.TrickTimes = 2f;
					p.Get = false;
                			list.Add(p);
                var q = new TricksInfo();
					q.Number = 14;
					q.Type = "Yoga";
					q.Name = "Cat";
					q.Animation = "YJ19";
					q.Value = 2;
					q.IconName = "yoga-cat_balance";
					q.TrickTimes = 1.8f;
					q.Get = false;
                			list.Add(q);
                var r = new TricksInfo();
					r.Number = 15;
					r.Type = "Super";
					r.Name = "Flying";
					r.Animation = "YJ6";
					r.Value = 2;
					r.IconName = "fly";
					// Number 15 has the highest TrickTimes in the table, 2.5, and is the only
					// trick with Type 'Super'.
					r.TrickTimes = 2.5f;
					r.Get = false;
                			list.Add(r);
                // Writes the fifteen tricks in one call.
                sqliteHelper.BulkInsert(list, typeof(TricksInfo));
            }
            else if (sqliteHelper.IsTableExist<DbInfo>() == false || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // Same condition and preconditions as the StageInfo refresh. The condition is
                // evaluated again here, and since DbInfo is written only at the end of Generate,
                // it gives the same answer throughout one run.
                var sqliteTransactionHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // Opens the transaction for the thirty TricksInfo statements; the matching 'end'
                // commits them.
                sqliteTransactionHelper.ExecuteNonQuery("begin");
                // Tricks are keyed by Number, matched as the text '1.0' in the same way as levels.
                var result_275 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='1.0')");
                if ((long)result_275.Rows[0][0] == 0)
                {
                	// A missing trick is inserted with all eight columns. Get is written as the
                	// text 'True' or 'False', the strings bool.ToString produces.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (1, 'Kungfu', 'Leopard', 'GF1', 1, 'Kungfu-leopard', 1.5, 'True')");
                }
                else
                {
                	// Get is left out of the UPDATE, so the stored flag survives a refresh while
                	// the seven other columns take the seed values.
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=1, Type='Kungfu', Name='Leopard', Animation='GF1', Value=1, IconName='Kungfu-leopard', TrickTimes=1.5 WHERE Number='1.0'");
                }
                var result_953 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='2.0')");
                if ((long)result_953.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (2, 'Kungfu', 'Tiger', 'GF2', 1, 'kungfu-tiger', 1.6, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=2, Type='Kungfu', Name='Tiger', Animation='GF2', Value=1, IconName='kungfu-tiger', TrickTimes=1.6 WHERE Number='2.0'");
                }
                var result_408 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='3.0')");
                if ((long)result_408.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (3, 'Kungfu', 'Snake', 'GF3', 2, 'Kungfu-snake', 1.7, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=3, Type='Kungfu', Name='Snake', Animation='GF3', Value=2, IconName='Kungfu-snake', TrickTimes=1.7 WHERE Number='3.0'");
                }
                var result_120 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='4.0')");
                if ((long)result_120.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (4, 'Kungfu', 'Horse', 'GF4', 2, 'kungfu-horse', 1.9, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=4, Type='Kungfu', Name='Horse', Animation='GF4', Value=2, IconName='kungfu-horse', TrickTimes=1.9 WHERE Number='4.0'");
                }
                var result_185 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='5.0')");
                if ((long)result_185.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (5, 'Kungfu', 'Crane', 'YJ13', 3, 'kungfu-crane', 2.2, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=5, Type='Kungfu', Name='Crane', Animation='YJ13', Value=3, IconName='kungfu-crane', TrickTimes=2.2 WHERE Number='5.0'");
                }
                var result_430 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='6.0')");
                if ((long)result_430.Rows[0][0] == 0)
                {
                	// The doubled quote in 'MJ''s' is SQL's escape for a single apostrophe. Any
                	// value containing an apostrophe needs this doubling in these statements, but
                	// not in the C# seed list.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (6, 'MJ''s', 'Back Flip', 'MJ1', 2, 'MJ1', 1.8, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=6, Type='MJ''s', Name='Back Flip', Animation='MJ1', Value=2, IconName='MJ1', TrickTimes=1.8 WHERE Number='6.0'");
                }
                var result_41 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='7.0')");
                if ((long)result_41.Rows[0][0] == 0)
                {
                	// TrickTimes 2f from the seed list is written here as 2.0.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (7, 'MJ''s', 'Hands Up', 'MJ2', 1, 'MJ3', 2.0, 'True')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=7, Type='MJ''s', Name='Hands Up', Animation='MJ2', Value=1, IconName='MJ3', TrickTimes=2.0 WHERE Number='7.0'");
                }
                var result_637 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='8.0')");
                if ((long)result_637.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (8, 'MJ''s', 'Classic', 'MJ3', 1, 'a', 2.1, 'True')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=8, Type='MJ''s', Name='Classic', Animation='MJ3', Value=1, IconName='a', TrickTimes=2.1 WHERE Number='8.0'");
                }
                var result_132 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='9.0')");
                if ((long)result_132.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (9, 'Yoga', 'Knee', 'YJ7', 3, 'yoga-lunge-knee', 1.7, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=9, Type='Yoga', Name='Knee', Animation='YJ7', Value=3, IconName='yoga-lunge-knee', TrickTimes=1.7 WHERE Number='9.0'");
                }
                var result_601 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='10.0')");
                if ((long)result_601.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (10, 'Yoga', 'Balance', 'YJ2', 2, 'b', 2.2, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=10, Type='Yoga', Name='Balance', Animation='YJ2', Value=2, IconName='b', TrickTimes=2.2 WHERE Number='10.0'");
                }
                var result_482 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='11.0')");
                if ((long)result_482.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (11, 'Yoga', 'Bow', 'YJ10', 1, 'yoga-bow', 1.6, 'True')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=11, Type='Yoga', Name='Bow', Animation='YJ10', Value=1, IconName='yoga-bow', TrickTimes=1.6 WHERE Number='11.0'");
                }
                var result_370 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='12.0')");
                if ((long)result_370.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (12, 'Yoga', 'Bend', 'YJ4', 2, 'yoga-forward_bend', 1.9, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=12, Type='Yoga', Name='Bend', Animation='YJ4', Value=2, IconName='yoga-forward_bend', TrickTimes=1.9 WHERE Number='12.0'");
                }
                var result_475 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='13.0')");
                if ((long)result_475.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (13, 'Yoga', 'Leg box', 'YJ17', 3, 'yoga-leg-box', 2.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=13, Type='Yoga', Name='Leg box', Animation='YJ17', Value=3, IconName='yoga-leg-box', TrickTimes=2.0 WHERE Number='13.0'");
                }
                var result_779 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='14.0')");
                if ((long)result_779.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (14, 'Yoga', 'Cat', 'YJ19', 2, 'yoga-cat_balance', 1.8, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=14, Type='Yoga', Name='Cat', Animation='YJ19', Value=2, IconName='yoga-cat_balance', TrickTimes=1.8 WHERE Number='14.0'");
                }
                var result_745 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TricksInfo WHERE Number='15.0')");
                if ((long)result_745.Rows[0][0] == 0)
                {
                	// Number 15 is the last trick the refresh touches. Stored tricks with other
                	// Numbers are neither changed nor removed.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TricksInfo(Number, Type, Name, Animation, Value, IconName, TrickTimes, Get) VALUES (15, 'Super', 'Flying', 'YJ6', 2, 'fly', 2.5, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TricksInfo SET Number=15, Type='Super', Name='Flying', Animation='YJ6', Value=2, IconName='fly', TrickTimes=2.5 WHERE Number='15.0'");
                }
                // Commits the TricksInfo refresh.
                sqliteTransactionHelper.ExecuteNonQuery("end");
            }
            // RoleInfo follows the same two-path pattern, but its key is the string id rather than
            // a number.
            if (sqliteHelper.IsTableExist<RoleInfo>() == false)
            {
                // Created first so that BulkInsert has a table to fill.
                sqliteHelper.CreateTable<RoleInfo>();                
				// Four roles, RoleInfo_01 to RoleInfo_04, each starting at Level 1 with Exp 0.
				List<RoleInfo> list = new List<RoleInfo>();
                // RoleInfo_01 is the only role seeded with get true and Price 0.
                var d = new RoleInfo();
					d.id = "RoleInfo_01";
					d.name = "Nik";
					d.Level = 1;
					// Needed rises 3, 4, 6, 8 across the four roles.
					d.Needed = 3;
					d.Exp = 0;
					// In all four roles, each Lit value is larger than the Crt value with the same
					// suffix, for example LitHei 42 against CrtHei 22 here.
					d.CrtHei = 22;
					d.CrtRot = 20;
					d.CrtSta = 30;
					d.LitHei = 42;
					d.LitRot = 30;
					d.LitSta = 40;
					// orderCol is four numbers joined by '#', stored as text and written quoted in
					// the SQL.
					d.orderCol = "1#2#3#1";
					// Range rises by 2 per role: 10, 12, 14, 16.
					d.Range = 10;
					d.Price = 0;
					// @get refers to the member named get; the @ marks it as an identifier. The
					// SQL below names the same column plainly as get.
					d.@get = true;
                			list.Add(d);
                var e = new RoleInfo();
					e.id = "RoleInfo_02";
					e.name = "Caroline";
					e.Level = 1;
					e.Needed = 4;
					e.Exp = 0;
					e.CrtHei = 16;
					e.CrtRot = 25;
					e.CrtSta = 33;
					e.LitHei = 28;
					e.LitRot = 49;
					e.LitSta = 45;
					e.orderCol = "2#1#3#2";
					e.Range = 12;
					// Price holds values of very different sizes: 20000 here, and 4.99 and 9.99 on
					// the next two roles. All are floats, and the SQL writes them as 20000.0, 4.99
					// and 9.99.
					e.Price = 20000;
					e.@get = false;
                			list.Add(e);
                var f = new RoleInfo();
					f.id = "RoleInfo_03";
					f.name = "F.F.A.A.T.T.";
					f.Level = 1;
					f.Needed = 6;
					f.Exp = 0;
					f.CrtHei = 30;
					f.CrtRot = 45;
					f.CrtSta = 27;
					f.LitHei = 44;
					f.LitRot = 59;
					f.LitSta = 55;
					f.orderCol = "3#1#2#3";
					f.Range = 14;
					// 4.99f is a float literal, and the refresh SQL writes the same price as 4.99.
					f.Price = 4.99f;
					f.@get = false;
                			list.Add(f);
                var g = new RoleInfo();
					g.id = "RoleInfo_04";
					g.name = "James";
					g.Level = 1;
					g.Needed = 8;
					g.Exp = 0;
					g.CrtHei = 53;
					g.CrtRot = 50;
					g.CrtSta = 49;
					g.LitHei = 85;
					g.LitRot = 66;
					g.LitSta = 65;
					g.orderCol = "1#1#3#2";
					g.Range = 16;
					g.Price = 9.99f;
					g.@get = false;
                			list.Add(g);
                // Writes the four roles in one call.
                sqliteHelper.BulkInsert(list, typeof(RoleInfo));
            }
            else if (sqliteHelper.IsTableExist<DbInfo>() == false || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // Same stale-version condition and YxSqliteOrmHelper requirement as the earlier
                // tables.
                var sqliteTransactionHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // Opens the transaction for the eight RoleInfo statements.
                sqliteTransactionHelper.ExecuteNonQuery("begin");
                // The key is the text id, so the check is an exact text comparison with
                // 'RoleInfo_01'.
                var result_557 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM RoleInfo WHERE id='RoleInfo_01')");
                if ((long)result_557.Rows[0][0] == 0)
                {
                	// A missing role is inserted with every column, including Level 1, Exp 0 and
                	// get 'True'. Price 0 is written as 0.0.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO RoleInfo(id, name, Level, Needed, Exp, CrtHei, CrtRot, CrtSta, LitHei, LitRot, LitSta, orderCol, Range, Price, get) VALUES ('RoleInfo_01', 'Nik', 1, 3, 0, 22, 20, 30, 42, 30, 40, '1#2#3#1', 10, 0.0, 'True')");
                }
                else
                {
                	// The UPDATE leaves get, Level, Exp and the Crt stats out so that owned roles
                	// and their levels survive an upgrade.
                	sqliteTransactionHelper.ExecuteQuery("UPDATE RoleInfo SET id='RoleInfo_01', name='Nik', Needed=3, LitHei=42, LitRot=30, LitSta=40, orderCol='1#2#3#1', Range=10, Price=0.0 WHERE id='RoleInfo_01'");
                }
                var result_664 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM RoleInfo WHERE id='RoleInfo_02')");
                if ((long)result_664.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO RoleInfo(id, name, Level, Needed, Exp, CrtHei, CrtRot, CrtSta, LitHei, LitRot, LitSta, orderCol, Range, Price, get) VALUES ('RoleInfo_02', 'Caroline', 1, 4, 0, 16, 25, 33, 28, 49, 45, '2#1#3#2', 12, 20000.0, 'False')");
                }
                else
                {
                	// A change to a seed column that this UPDATE omits reaches only new databases
                	// and roles inserted by REPLACE. Roles already stored keep their old values in
                	// those columns.
                	sqliteTransactionHelper.ExecuteQuery("UPDATE RoleInfo SET id='RoleInfo_02', name='Caroline', Needed=4, LitHei=28, LitRot=49, LitSta=45, orderCol='2#1#3#2', Range=12, Price=20000.0 WHERE id='RoleInfo_02'");
                }
                var result_329 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM RoleInfo WHERE id='RoleInfo_03')");
                if ((long)result_329.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO RoleInfo(id, name, Level, Needed, Exp, CrtHei, CrtRot, CrtSta, LitHei, LitRot, LitSta, orderCol, Range, Price, get) VALUES ('RoleInfo_03', 'F.F.A.A.T.T.', 1, 6, 0, 30, 45, 27, 44, 59, 55, '3#1#2#3', 14, 4.99, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE RoleInfo SET id='RoleInfo_03', name='F.F.A.A.T.T.', Needed=6, LitHei=44, LitRot=59, LitSta=55, orderCol='3#1#2#3', Range=14, Price=4.99 WHERE id='RoleInfo_03'");
                }
                var result_747 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM RoleInfo WHERE id='RoleInfo_04')");
                if ((long)result_747.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO RoleInfo(id, name, Level, Needed, Exp, CrtHei, CrtRot, CrtSta, LitHei, LitRot, LitSta, orderCol, Range, Price, get) VALUES ('RoleInfo_04', 'James', 1, 8, 0, 53, 50, 49, 85, 66, 65, '1#1#3#2', 16, 9.99, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE RoleInfo SET id='RoleInfo_04', name='James', Needed=8, LitHei=85, LitRot=66, LitSta=65, orderCol='1#1#3#2', Range=16, Price=9.99 WHERE id='RoleInfo_04'");
                }
                // Commits the RoleInfo refresh.
                sqliteTransactionHelper.ExecuteNonQuery("end");
            }
            // SceneInfo is keyed by integer id and has four rows.
            if (sqliteHelper.IsTableExist<SceneInfo>() == false)
            {
                sqliteHelper.CreateTable<SceneInfo>();                
				List<SceneInfo> list = new List<SceneInfo>();
                // Scene 1 is the only scene seeded with get true, and its Stars value is 0.
                var d = new SceneInfo();
					d.id = 1;
					d.name = "Frontyard";
					// Discription is the column name as spelled in the type and in the SQL, so the
					// refresh statements must use the same spelling.
					d.Discription = "Flip all the time !";
					d.Stars = 0;
					d.@get = true;
                			list.Add(d);
                var e = new SceneInfo();
					e.id = 2;
					e.name = "Backyard";
					e.Discription = "Enjoy the sunset !";
					// Stars for scenes 2 to 4 are 30, 70 and 96. These are the same numbers as
					// Achievement 2's Pha1 to Pha3, whose rewards are 'scene#2#1', 'scene#3#1' and
					// 'scene#4#1', and as the StarInfo star_count rows whose price_id is '2.0',
					// '3.0' and '4.0'.
					e.Stars = 30;
					e.@get = false;
                			list.Add(e);
                var f = new SceneInfo();
					f.id = 3;
					f.name = "Port";
					f.Discription = "Work Work !";
					f.Stars = 70;
					f.@get = false;
                			list.Add(f);
                var g = new SceneInfo();
					g.id = 4;
					g.name = "Beach";
					g.Discription = "Lovely vacation hour !";
					g.Stars = 96;
					g.@get = false;
                			list.Add(g);
                // Writes the four scenes in one call.
                sqliteHelper.BulkInsert(list, typeof(SceneInfo));
            }
            else if (sqliteHelper.IsTableExist<DbInfo>() == false || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // Same condition and helper requirement as the earlier refreshes.
                var sqliteTransactionHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // Opens the transaction for the eight SceneInfo statements.
                sqliteTransactionHelper.ExecuteNonQuery("begin");
                var result_350 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM SceneInfo WHERE id='1.0')");
                if ((long)result_350.Rows[0][0] == 0)
                {
                	// A missing scene is inserted with all five columns, with get written as text.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO SceneInfo(id, name, Discription, Stars, get) VALUES (1, 'Frontyard', 'Flip all the time !', 0, 'True')");
                }
                else
                {
                	// get is not in the UPDATE, so the stored flag survives and only id, name,
                	// Discription and Stars are rewritten.
                	sqliteTransactionHelper.ExecuteQuery("UPDATE SceneInfo SET id=1, name='Frontyard', Discription='Flip all the time !', Stars=0 WHERE id='1.0'");
                }
                var result_770 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM SceneInfo WHERE id='2.0')");
                if ((long)result_770.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO SceneInfo(id, name, Discription, Stars, get) VALUES (2, 'Backyard', 'Enjoy the sunset !', 30, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE SceneInfo SET id=2, name='Backyard', Discription='Enjoy the sunset !', Stars=30 WHERE id='2.0'");
                }
                var result_813 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM SceneInfo WHERE id='3.0')");
                if ((long)result_813.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO SceneInfo(id, name, Discription, Stars, get) VALUES (3, 'Port', 'Work Work !', 70, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE SceneInfo SET id=3, name='Port', Discription='Work Work !', Stars=70 WHERE id='3.0'");
                }
                var result_89 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM SceneInfo WHERE id='4.0')");
                if ((long)result_89.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO SceneInfo(id, name, Discription, Stars, get) VALUES (4, 'Beach', 'Lovely vacation hour !', 96, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE SceneInfo SET id=4, name='Beach', Discription='Lovely vacation hour !', Stars=96 WHERE id='4.0'");
                }
                // Commits the SceneInfo refresh.
                sqliteTransactionHelper.ExecuteNonQuery("end");
            }
            // StarInfo has eight rows keyed by integer id. price_id is a string that is either a
            // number written as text or 'Coin'.
            if (sqliteHelper.IsTableExist<StarInfo>() == false)
            {
                sqliteHelper.CreateTable<StarInfo>();                
				List<StarInfo> list = new List<StarInfo>();
                var d = new StarInfo();
					d.id = 1;
					d.star_count = 30;
					// price_id '2.0' is text, not a number, so the SQL writes it quoted. The three
					// rows whose price_id is number text all carry count 1.
					d.price_id = "2.0";
					d.count = 1;
                			list.Add(d);
                var e = new StarInfo();
					e.id = 2;
					e.star_count = 60;
					// Rows with price_id 'Coin' carry larger counts: 500, 500, 5, 1000 and 2000
					// for ids 2, 4, 6, 7 and 8.
					e.price_id = "Coin";
					e.count = 500;
                			list.Add(e);
                var f = new StarInfo();
					f.id = 3;
					f.star_count = 70;
					f.price_id = "3.0";
					f.count = 1;
                			list.Add(f);
                var g = new StarInfo();
					g.id = 4;
					// star_count rises with id: 30, 60, 70, 80, 96, 100, 120, 180.
					g.star_count = 80;
					g.price_id = "Coin";
					g.count = 500;
                			list.Add(g);
                var h = new StarInfo();
					h.id = 5;
					h.star_count = 96;
					h.price_id = "4.0";
					h.count = 1;
                			list.Add(h);
                var i = new StarInfo();
					i.id = 6;
					i.star_count = 100;
					i.price_id = "Coin";
					i.count = 5;
                			list.Add(i);
                var j = new StarInfo();
					j.id = 7;
					j.star_count = 120;
					j.price_id = "Coin";
					j.count = 1000;
                			list.Add(j);
                var k = new StarInfo();
					k.id = 8;
					k.star_count = 180;
					k.price_id = "Coin";
					k.count = 2000;
                			list.Add(k);
                // Writes the eight StarInfo rows in one call.
                sqliteHelper.BulkInsert(list, typeof(StarInfo));
            }
            else if (sqliteHelper.IsTableExist<DbInfo>() == false || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // Same stale-version condition as before.
                var sqliteTransactionHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // Opens the transaction for the sixteen StarInfo statements.
                sqliteTransactionHelper.ExecuteNonQuery("begin");
                var result_235 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StarInfo WHERE id='1.0')");
                if ((long)result_235.Rows[0][0] == 0)
                {
                	// A missing star row is inserted with all four columns.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StarInfo(id, star_count, price_id, count) VALUES (1, 30, '2.0', 1)");
                }
                else
                {
                	// Unlike the tables with a get or Get column, this UPDATE sets every column,
                	// so any seed edit to StarInfo reaches existing databases in full.
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StarInfo SET id=1, star_count=30, price_id='2.0', count=1 WHERE id='1.0'");
                }
                var result_931 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StarInfo WHERE id='2.0')");
                if ((long)result_931.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StarInfo(id, star_count, price_id, count) VALUES (2, 60, 'Coin', 500)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StarInfo SET id=2, star_count=60, price_id='Coin', count=500 WHERE id='2.0'");
                }
                var result_549 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StarInfo WHERE id='3.0')");
                if ((long)result_549.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StarInfo(id, star_count, price_id, count) VALUES (3, 70, '3.0', 1)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StarInfo SET id=3, star_count=70, price_id='3.0', count=1 WHERE id='3.0'");
                }
                var result_12 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StarInfo WHERE id='4.0')");
                if ((long)result_12.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StarInfo(id, star_count, price_id, count) VALUES (4, 80, 'Coin', 500)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StarInfo SET id=4, star_count=80, price_id='Coin', count=500 WHERE id='4.0'");
                }
                var result_162 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StarInfo WHERE id='5.0')");
                if ((long)result_162.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StarInfo(id, star_count, price_id, count) VALUES (5, 96, '4.0', 1)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StarInfo SET id=5, star_count=96, price_id='4.0', count=1 WHERE id='5.0'");
                }
                var result_801 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StarInfo WHERE id='6.0')");
                if ((long)result_801.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StarInfo(id, star_count, price_id, count) VALUES (6, 100, 'Coin', 5)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StarInfo SET id=6, star_count=100, price_id='Coin', count=5 WHERE id='6.0'");
                }
                var result_820 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StarInfo WHERE id='7.0')");
                if ((long)result_820.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StarInfo(id, star_count, price_id, count) VALUES (7, 120, 'Coin', 1000)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StarInfo SET id=7, star_count=120, price_id='Coin', count=1000 WHERE id='7.0'");
                }
                var result_534 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM StarInfo WHERE id='8.0')");
                if ((long)result_534.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO StarInfo(id, star_count, price_id, count) VALUES (8, 180, 'Coin', 2000)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE StarInfo SET id=8, star_count=180, price_id='Coin', count=2000 WHERE id='8.0'");
                }
                // Commits the StarInfo refresh.
                sqliteTransactionHelper.ExecuteNonQuery("end");
            }
            // TrampolineInfo holds fifteen rows keyed by integer id.
            if (sqliteHelper.IsTableExist<TrampolineInfo>() == false)
            {
                sqliteHelper.CreateTable<TrampolineInfo>();                
				List<TrampolineInfo> list = new List<TrampolineInfo>();
                var d = new TrampolineInfo();
					d.id = 1;
					// config is a '#'-separated string written exactly as given. Its first field
					// takes one of three values, which split the ids into the groups 1 to 7, 8 to
					// 11 and 12 to 15.
					d.config = "chuang_1#160,94,32#77,79,126#125,73,223#chuang_1_tu_1";
					d.name = "Standrad";
					d.color = 1;
					// Type is 'standrad' only on this row, 'slot' on ids 2 to 14 and 'achievement'
					// on id 15. The value is stored exactly as spelled.
					d.Type = "standrad";
					d.Discription = "Nothing fancy,but plenty of fun!";
					// Id 1 is the only trampoline with Price 0 and get true.
					d.Price = 0;
					// Addition is 0 on all fifteen rows, and the SQL writes it as 0.0.
					d.Addition = 0;
					d.@get = true;
                			list.Add(d);
                var e = new TrampolineInfo();
					e.id = 2;
					e.config = "chuang_1#92,106,133#71,83,103#160,93,32#chuang_1_tu_2";
					e.name = "Tai-Ji";
					e.color = 1;
					e.Type = "slot";
					e.Discription = "None to two, to four and to All.";
					// For ids 2 to 7, Price rises 4000, 7000, 10000, 13000, 16000, 20000.
					e.Price = 4000;
					e.Addition = 0;
					e.@get = false;
                			list.Add(e);
                var f = new TrampolineInfo();
					f.id = 3;
					f.config = "chuang_1#116,116,116#160,94,32#78,112,169#chuang_1_tu_3";
					f.name = "Red Line";
					f.color = 1;
					f.Type = "slot";
					f.Discription = "Waring zone to flip.";
					f.Price = 7000;
					f.Addition = 0;
					f.@get = false;
                			list.Add(f);
                var g = new TrampolineInfo();
					g.id = 4;
					g.config = "chuang_1#81,112,128#128,77,43#76,53,95#chuang_1_tu_4";
					g.name = "Jump High";
					g.color = 1;
					g.Type = "slot";
					g.Discription = "Symbol of flip master!";
					g.Price = 10000;
					g.Addition = 0;
					g.@get = false;
                			list.Add(g);
                var h = new TrampolineInfo();
					h.id = 5;
					h.config = "chuang_1#160,94,32#103,75,129#50,88,72#chuang_1_tu_5";
					h.name = "Apollo";
					h.color = 1;
					h.Type = "slot";
					h.Discription = "A beardless, youthful, athletic figure.";
					h.Price = 13000;
					h.Addition = 0;
					h.@get = false;
                			list.Add(h);
                var i = new TrampolineInfo();
					i.id = 6;
					i.config = "chuang_1#36,89,110#143,99,32#112,84,148#chuang_1_tu_6";
					i.name = "Lazer Blue";
					i.color = 1;
					i.Type = "slot";
					i.Discription = "Psychedelic blue equals peace.";
					i.Price = 16000;
					i.Addition = 0;
					i.@get = false;
                			list.Add(i);
                var j = new TrampolineInfo();
					j.id = 7;
					j.config = "chuang_1#152,86,125#93,31,31#160,91,37#chuang_1_tu_7";
					j.name = "Lazer Pink";
					j.color = 1;
					j.Type = "slot";
					j.Discription = "Passion is sweet, love's like pink.";
					j.Price = 20000;
					j.Addition = 0;
					j.@get = false;
                			list.Add(j);
                var k = new TrampolineInfo();
					k.id = 8;
					k.config = "chuang_2#232,131,52#63,118,255#19,116,55#chuang_2_tu_1";
					k.name = "Skr-Skr";
					k.color = 1;
					k.Type = "slot";
					k.Discription = "Good Good Good! Skr Skr Skr!";
					// Ids 8 to 11 are priced 6000, 12000, 18000 and 24000.
					k.Price = 6000;
					k.Addition = 0;
					k.@get = false;
                			list.Add(k);
                var l = new TrampolineInfo();
					l.id = 9;
					l.config = "chuang_2#82,82,82#126,60,188#80,112,60#chuang_2_tu_2";
					l.name = "Skull Candy";
					l.color = 1;
					l.Type = "slot";
					// The C# escapes \" produce plain double quotes around the text. In the SQL
					// they sit inside a single-quoted literal and need no further escaping.
					l.Discription = "\"Oh no, I know, a dirty word.\"";
					l.Price = 12000;
					l.Addition = 0;
					l.@get = false;
                			list.Add(l);
                var m = new TrampolineInfo();
					m.id = 10;
					m.config = "chuang_2#196,121,51#25,93,175#75,90,108#chuang_2_tu_3";
					m.name = "Cloudy";
					m.color = 1;
					m.Type = "slot";
					m.Discription = "Remember to bring your umbrella.";
					m.Price = 18000;
					m.Addition = 0;
					m.@get = false;
                			list.Add(m);
                var n = new TrampolineInfo();
					n.id = 11;
					n.config = "chuang_2#49,76,143#113,94,42#118,35,35#chuang_2_tu_4";
					n.name = "Bat";
					n.color = 1;
					n.Type = "slot";
					n.Discription = "Super-hero? Bounce first!";
					n.Price = 24000;
					n.Addition = 0;
					n.@get = false;
                			list.Add(n);
                var o = new TrampolineInfo();
					o.id = 12;
					o.config = "chuang_3#42,105,194#107,43,43#88,93,129#chuang_3_tu_1";
					o.name = "Yotsubishi";
					o.color = 1;
					o.Type = "slot";
					o.Discription = "Bigger size makes game easier.";
					// Ids 12 to 14 are priced 8000, 20000 and 40000; the last is the highest price
					// in the table.
					o.Price = 8000;
					o.Addition = 0;
					o.@get = false;
                			list.Add(o);
                var p = new TrampolineInfo();
					p.id = 13;
					p.config = "chuang_3#42,101,131#63,65,133#107,102,28#chuang_3_tu_2";
					p.name = "Aquarius";
					p.color = 1;
					p.Type = "slot";
					p.Discription = "The first house of the Zodiac.";
					p.Price = 20000;
					p.Addition = 0;
					p.@get = false;
                			list.Add(p);
                var q = new TrampolineInfo();
					q.id = 14;
					q.config = "chuang_3#118,59,26#150,106,38#89,62,141#chuang_3_tu_3";
					q.name = "The Dragon";
					q.color = 1;
					q.Type = "slot";
					q.Discription = "Jump with your Khaleesi!";
					q.Price = 40000;
					q.Addition = 0;
					q.@get = false;
                			list.Add(q);
                var r = new TrampolineInfo();
					r.id = 15;
					r.config = "chuang_3#160,91,37#50,88,72#36,89,110#chuang_3_tu_4";
					r.name = "Starter";
					r.color = 1;
					// Id 15 is the only row with Type 'achievement', priced at 2000.
					r.Type = "achievement";
					r.Discription = "Clear level 7 to get this one!";
					r.Price = 2000;
					r.Addition = 0;
					r.@get = false;
                			list.Add(r);
                // Writes the fifteen trampolines in one call.
                sqliteHelper.BulkInsert(list, typeof(TrampolineInfo));
            }
            else if (sqliteHelper.IsTableExist<DbInfo>() == false || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // Same stale-version condition as before.
                var sqliteTransactionHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // Opens the transaction for the thirty TrampolineInfo statements.
                sqliteTransactionHelper.ExecuteNonQuery("begin");
                var result_608 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='1.0')");
                if ((long)result_608.Rows[0][0] == 0)
                {
                	// A missing trampoline is inserted with all nine columns. Price is written as
                	// an integer and Addition as 0.0.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (1, 'chuang_1#160,94,32#77,79,126#125,73,223#chuang_1_tu_1', 'Standrad', 1, 'standrad', 'Nothing fancy,but plenty of fun!', 0, 0.0, 'True')");
                }
                else
                {
                	// get is left out of the UPDATE, so the stored flag survives while the eight
                	// other columns take the seed values.
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=1, config='chuang_1#160,94,32#77,79,126#125,73,223#chuang_1_tu_1', name='Standrad', color=1, Type='standrad', Discription='Nothing fancy,but plenty of fun!', Price=0, Addition=0.0 WHERE id='1.0'");
                }
                var result_65 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='2.0')");
                if ((long)result_65.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (2, 'chuang_1#92,106,133#71,83,103#160,93,32#chuang_1_tu_2', 'Tai-Ji', 1, 'slot', 'None to two, to four and to All.', 4000, 0.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=2, config='chuang_1#92,106,133#71,83,103#160,93,32#chuang_1_tu_2', name='Tai-Ji', color=1, Type='slot', Discription='None to two, to four and to All.', Price=4000, Addition=0.0 WHERE id='2.0'");
                }
                var result_127 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='3.0')");
                if ((long)result_127.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (3, 'chuang_1#116,116,116#160,94,32#78,112,169#chuang_1_tu_3', 'Red Line', 1, 'slot', 'Waring zone to flip.', 7000, 0.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=3, config='chuang_1#116,116,116#160,94,32#78,112,169#chuang_1_tu_3', name='Red Line', color=1, Type='slot', Discription='Waring zone to flip.', Price=7000, Addition=0.0 WHERE id='3.0'");
                }
                var result_995 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='4.0')");
                if ((long)result_995.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (4, 'chuang_1#81,112,128#128,77,43#76,53,95#chuang_1_tu_4', 'Jump High', 1, 'slot', 'Symbol of flip master!', 10000, 0.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=4, config='chuang_1#81,112,128#128,77,43#76,53,95#chuang_1_tu_4', name='Jump High', color=1, Type='slot', Discription='Symbol of flip master!', Price=10000, Addition=0.0 WHERE id='4.0'");
                }
                var result_536 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='5.0')");
                if ((long)result_536.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (5, 'chuang_1#160,94,32#103,75,129#50,88,72#chuang_1_tu_5', 'Apollo', 1, 'slot', 'A beardless, youthful, athletic figure.', 13000, 0.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=5, config='chuang_1#160,94,32#103,75,129#50,88,72#chuang_1_tu_5', name='Apollo', color=1, Type='slot', Discription='A beardless, youthful, athletic figure.', Price=13000, Addition=0.0 WHERE id='5.0'");
                }
                var result_432 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='6.0')");
                if ((long)result_432.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (6, 'chuang_1#36,89,110#143,99,32#112,84,148#chuang_1_tu_6', 'Lazer Blue', 1, 'slot', 'Psychedelic blue equals peace.', 16000, 0.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=6, config='chuang_1#36,89,110#143,99,32#112,84,148#chuang_1_tu_6', name='Lazer Blue', color=1, Type='slot', Discription='Psychedelic blue equals peace.', Price=16000, Addition=0.0 WHERE id='6.0'");
                }
                var result_591 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='7.0')");
                if ((long)result_591.Rows[0][0] == 0)
                {
                	// The apostrophe in love's is doubled, 'love''s', as the SQL literal requires.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (7, 'chuang_1#152,86,125#93,31,31#160,91,37#chuang_1_tu_7', 'Lazer Pink', 1, 'slot', 'Passion is sweet, love''s like pink.', 20000, 0.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=7, config='chuang_1#152,86,125#93,31,31#160,91,37#chuang_1_tu_7', name='Lazer Pink', color=1, Type='slot', Discription='Passion is sweet, love''s like pink.', Price=20000, Addition=0.0 WHERE id='7.0'");
                }
                var result_82 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='8.0')");
                if ((long)result_82.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (8, 'chuang_2#232,131,52#63,118,255#19,116,55#chuang_2_tu_1', 'Skr-Skr', 1, 'slot', 'Good Good Good! Skr Skr Skr!', 6000, 0.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=8, config='chuang_2#232,131,52#63,118,255#19,116,55#chuang_2_tu_1', name='Skr-Skr', color=1, Type='slot', Discription='Good Good Good! Skr Skr Skr!', Price=6000, Addition=0.0 WHERE id='8.0'");
                }
                var result_47 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='9.0')");
                if ((long)result_47.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (9, 'chuang_2#82,82,82#126,60,188#80,112,60#chuang_2_tu_2', 'Skull Candy', 1, 'slot', '\"Oh no, I know, a dirty word.\"', 12000, 0.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=9, config='chuang_2#82,82,82#126,60,188#80,112,60#chuang_2_tu_2', name='Skull Candy', color=1, Type='slot', Discription='\"Oh no, I know, a dirty word.\"', Price=12000, Addition=0.0 WHERE id='9.0'");
                }
                var result_598 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='10.0')");
                if ((long)result_598.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (10, 'chuang_2#196,121,51#25,93,175#75,90,108#chuang_2_tu_3', 'Cloudy', 1, 'slot', 'Remember to bring your umbrella.', 18000, 0.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=10, config='chuang_2#196,121,51#25,93,175#75,90,108#chuang_2_tu_3', name='Cloudy', color=1, Type='slot', Discription='Remember to bring your umbrella.', Price=18000, Addition=0.0 WHERE id='10.0'");
                }
                var result_335 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='11.0')");
                if ((long)result_335.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (11, 'chuang_2#49,76,143#113,94,42#118,35,35#chuang_2_tu_4', 'Bat', 1, 'slot', 'Super-hero? Bounce first!', 24000, 0.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=11, config='chuang_2#49,76,143#113,94,42#118,35,35#chuang_2_tu_4', name='Bat', color=1, Type='slot', Discription='Super-hero? Bounce first!', Price=24000, Addition=0.0 WHERE id='11.0'");
                }
                var result_796 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='12.0')");
                if ((long)result_796.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (12, 'chuang_3#42,105,194#107,43,43#88,93,129#chuang_3_tu_1', 'Yotsubishi', 1, 'slot', 'Bigger size makes game easier.', 8000, 0.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=12, config='chuang_3#42,105,194#107,43,43#88,93,129#chuang_3_tu_1', name='Yotsubishi', color=1, Type='slot', Discription='Bigger size makes game easier.', Price=8000, Addition=0.0 WHERE id='12.0'");
                }
                var result_426 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='13.0')");
                if ((long)result_426.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (13, 'chuang_3#42,101,131#63,65,133#107,102,28#chuang_3_tu_2', 'Aquarius', 1, 'slot', 'The first house of the Zodiac.', 20000, 0.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=13, config='chuang_3#42,101,131#63,65,133#107,102,28#chuang_3_tu_2', name='Aquarius', color=1, Type='slot', Discription='The first house of the Zodiac.', Price=20000, Addition=0.0 WHERE id='13.0'");
                }
                var result_687 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='14.0')");
                if ((long)result_687.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (14, 'chuang_3#118,59,26#150,106,38#89,62,141#chuang_3_tu_3', 'The Dragon', 1, 'slot', 'Jump with your Khaleesi!', 40000, 0.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=14, config='chuang_3#118,59,26#150,106,38#89,62,141#chuang_3_tu_3', name='The Dragon', color=1, Type='slot', Discription='Jump with your Khaleesi!', Price=40000, Addition=0.0 WHERE id='14.0'");
                }
                var result_408 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM TrampolineInfo WHERE id='15.0')");
                if ((long)result_408.Rows[0][0] == 0)
                {
                	// Id 15 is the last trampoline the refresh touches. Other stored ids are left
                	// alone.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO TrampolineInfo(id, config, name, color, Type, Discription, Price, Addition, get) VALUES (15, 'chuang_3#160,91,37#50,88,72#36,89,110#chuang_3_tu_4', 'Starter', 1, 'achievement', 'Clear level 7 to get this one!', 2000, 0.0, 'False')");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE TrampolineInfo SET id=15, config='chuang_3#160,91,37#50,88,72#36,89,110#chuang_3_tu_4', name='Starter', color=1, Type='achievement', Discription='Clear level 7 to get this one!', Price=2000, Addition=0.0 WHERE id='15.0'");
                }
                // Commits the TrampolineInfo refresh.
                sqliteTransactionHelper.ExecuteNonQuery("end");
            }
            // SlotInfo holds eight rows keyed by the upper-case column ID.
            if (sqliteHelper.IsTableExist<SlotInfo>() == false)
            {
                sqliteHelper.CreateTable<SlotInfo>();                
				// The eight Probability values are 30, 10, 15, 10, 18, 1, 12 and 4, which sum to
				// 100.
				List<SlotInfo> list = new List<SlotInfo>();
                var d = new SlotInfo();
					d.ID = 1;
					// Content takes the texts coin, tricks, energy and trampoline. The four coin
					// rows are IDs 1, 3, 5 and 7, with Count 100, 200, 300 and 400.
					d.Content = "coin";
					d.Count = 100;
					d.Probability = 30;
                			list.Add(d);
                var e = new SlotInfo();
					e.ID = 2;
					e.Content = "tricks";
					e.Count = 1;
					e.Probability = 10;
                			list.Add(e);
                var f = new SlotInfo();
					f.ID = 3;
					f.Content = "coin";
					f.Count = 200;
					f.Probability = 15;
                			list.Add(f);
                var g = new SlotInfo();
					g.ID = 4;
					g.Content = "energy";
					g.Count = 4;
					g.Probability = 10;
                			list.Add(g);
                var h = new SlotInfo();
					h.ID = 5;
					h.Content = "coin";
					h.Count = 300;
					h.Probability = 18;
                			list.Add(h);
                var i = new SlotInfo();
					i.ID = 6;
					i.Content = "trampoline";
					i.Count = 1;
					// ID 6 has Probability 1, the smallest in the table.
					i.Probability = 1;
                			list.Add(i);
                var j = new SlotInfo();
					j.ID = 7;
					j.Content = "coin";
					j.Count = 400;
					j.Probability = 12;
                			list.Add(j);
                var k = new SlotInfo();
					k.ID = 8;
					k.Content = "tricks";
					k.Count = 1;
					k.Probability = 4;
                			list.Add(k);
                // Writes the eight slot rows in one call.
                sqliteHelper.BulkInsert(list, typeof(SlotInfo));
            }
            else if (sqliteHelper.IsTableExist<DbInfo>() == false || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // Same stale-version condition as before.
                var sqliteTransactionHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // Opens the transaction for the sixteen SlotInfo statements.
                sqliteTransactionHelper.ExecuteNonQuery("begin");
                // The key is matched on ID as the text '1.0'.
                var result_599 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM SlotInfo WHERE ID='1.0')");
                if ((long)result_599.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO SlotInfo(ID, Content, Count, Probability) VALUES (1, 'coin', 100, 30)");
                }
                else
                {
                	// The UPDATE sets all four columns, so Probability edits reach existing
                	// databases. Nothing here checks that the eight values still sum to 100 after
                	// an edit.
                	sqliteTransactionHelper.ExecuteQuery("UPDATE SlotInfo SET ID=1, Content='coin', Count=100, Probability=30 WHERE ID='1.0'");
                }
                var result_456 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM SlotInfo WHERE ID='2.0')");
                if ((long)result_456.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO SlotInfo(ID, Content, Count, Probability) VALUES (2, 'tricks', 1, 10)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE SlotInfo SET ID=2, Content='tricks', Count=1, Probability=10 WHERE ID='2.0'");
                }
                var result_906 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM SlotInfo WHERE ID='3.0')");
                if ((long)result_906.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO SlotInfo(ID, Content, Count, Probability) VALUES (3, 'coin', 200, 15)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE SlotInfo SET ID=3, Content='coin', Count=200, Probability=15 WHERE ID='3.0'");
                }
                var result_658 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM SlotInfo WHERE ID='4.0')");
                if ((long)result_658.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO SlotInfo(ID, Content, Count, Probability) VALUES (4, 'energy', 4, 10)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE SlotInfo SET ID=4, Content='energy', Count=4, Probability=10 WHERE ID='4.0'");
                }
                var result_507 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM SlotInfo WHERE ID='5.0')");
                if ((long)result_507.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO SlotInfo(ID, Content, Count, Probability) VALUES (5, 'coin', 300, 18)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE SlotInfo SET ID=5, Content='coin', Count=300, Probability=18 WHERE ID='5.0'");
                }
                var result_190 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM SlotInfo WHERE ID='6.0')");
                if ((long)result_190.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO SlotInfo(ID, Content, Count, Probability) VALUES (6, 'trampoline', 1, 1)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE SlotInfo SET ID=6, Content='trampoline', Count=1, Probability=1 WHERE ID='6.0'");
                }
                var result_759 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM SlotInfo WHERE ID='7.0')");
                if ((long)result_759.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO SlotInfo(ID, Content, Count, Probability) VALUES (7, 'coin', 400, 12)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE SlotInfo SET ID=7, Content='coin', Count=400, Probability=12 WHERE ID='7.0'");
                }
                var result_948 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM SlotInfo WHERE ID='8.0')");
                if ((long)result_948.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO SlotInfo(ID, Content, Count, Probability) VALUES (8, 'tricks', 1, 4)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE SlotInfo SET ID=8, Content='tricks', Count=1, Probability=4 WHERE ID='8.0'");
                }
                // Commits the SlotInfo refresh.
                sqliteTransactionHelper.ExecuteNonQuery("end");
            }
            // ShopInfo has six rows keyed by the text ids cash1 to cash6.
            if (sqliteHelper.IsTableExist<ShopInfo>() == false)
            {
                sqliteHelper.CreateTable<ShopInfo>();                
				List<ShopInfo> list = new List<ShopInfo>();
                var d = new ShopInfo();
					d.id = "cash1";
					// price_dollars is stored as the text '1.99', not as a number, and the SQL
					// below quotes it as well.
					d.price_dollars = "1.99";
					// count grows with the price: 5000, 13000, 30000, 65000, 170000 and 350000 for
					// prices from 1.99 up to 99.99.
					d.count = 5000;
                			list.Add(d);
                var e = new ShopInfo();
					e.id = "cash2";
					e.price_dollars = "4.99";
					e.count = 13000;
                			list.Add(e);
                var f = new ShopInfo();
					f.id = "cash3";
					f.price_dollars = "9.99";
					f.count = 30000;
                			list.Add(f);
                var g = new ShopInfo();
					g.id = "cash4";
					g.price_dollars = "19.99";
					g.count = 65000;
                			list.Add(g);
                var h = new ShopInfo();
					h.id = "cash5";
					h.price_dollars = "49.99";
					h.count = 170000;
                			list.Add(h);
                var i = new ShopInfo();
					i.id = "cash6";
					i.price_dollars = "99.99";
					i.count = 350000;
                			list.Add(i);
                // Writes the six shop rows in one call.
                sqliteHelper.BulkInsert(list, typeof(ShopInfo));
            }
            else if (sqliteHelper.IsTableExist<DbInfo>() == false || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // Same stale-version condition as before.
                var sqliteTransactionHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // Opens the transaction for the twelve ShopInfo statements.
                sqliteTransactionHelper.ExecuteNonQuery("begin");
                // The id is text, so the check matches 'cash1' exactly.
                var result_561 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ShopInfo WHERE id='cash1')");
                if ((long)result_561.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO ShopInfo(id, price_dollars, count) VALUES ('cash1', '1.99', 5000)");
                }
                else
                {
                	// All three columns are set, so shop edits reach existing rows in full.
                	sqliteTransactionHelper.ExecuteQuery("UPDATE ShopInfo SET id='cash1', price_dollars='1.99', count=5000 WHERE id='cash1'");
                }
                var result_376 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ShopInfo WHERE id='cash2')");
                if ((long)result_376.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO ShopInfo(id, price_dollars, count) VALUES ('cash2', '4.99', 13000)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE ShopInfo SET id='cash2', price_dollars='4.99', count=13000 WHERE id='cash2'");
                }
                var result_541 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ShopInfo WHERE id='cash3')");
                if ((long)result_541.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO ShopInfo(id, price_dollars, count) VALUES ('cash3', '9.99', 30000)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE ShopInfo SET id='cash3', price_dollars='9.99', count=30000 WHERE id='cash3'");
                }
                var result_920 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ShopInfo WHERE id='cash4')");
                if ((long)result_920.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO ShopInfo(id, price_dollars, count) VALUES ('cash4', '19.99', 65000)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE ShopInfo SET id='cash4', price_dollars='19.99', count=65000 WHERE id='cash4'");
                }
                var result_108 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ShopInfo WHERE id='cash5')");
                if ((long)result_108.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO ShopInfo(id, price_dollars, count) VALUES ('cash5', '49.99', 170000)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE ShopInfo SET id='cash5', price_dollars='49.99', count=170000 WHERE id='cash5'");
                }
                var result_496 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ShopInfo WHERE id='cash6')");
                if ((long)result_496.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO ShopInfo(id, price_dollars, count) VALUES ('cash6', '99.99', 350000)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE ShopInfo SET id='cash6', price_dollars='99.99', count=350000 WHERE id='cash6'");
                }
                // Commits the ShopInfo refresh.
                sqliteTransactionHelper.ExecuteNonQuery("end");
            }
            // DaliyReward, spelled as here, holds fourteen rows keyed by integer id 1 to 14.
            if (sqliteHelper.IsTableExist<DaliyReward>() == false)
            {
                sqliteHelper.CreateTable<DaliyReward>();                
				List<DaliyReward> list = new List<DaliyReward>();
                var d = new DaliyReward();
					d.id = 1;
					// reward_type is coin, trampoline or trick. The coin rows carry reward_id 1
					// and put the amount in reward_num.
					d.reward_type = "coin";
					d.reward_id = 1;
					d.reward_num = 300;
                			list.Add(d);
                var e = new DaliyReward();
					e.id = 2;
					// The trampoline rows are ids 2 and 7, with reward_id 12 and 8. The trick rows
					// are ids 3 and 5, with reward_id 5 and 10. All four have reward_num 1, and
					// these reward_id values fall within the TrampolineInfo ids and TricksInfo
					// Numbers seeded above.
					e.reward_type = "trampoline";
					e.reward_id = 12;
					e.reward_num = 1;
                			list.Add(e);
                var f = new DaliyReward();
					f.id = 3;
					f.reward_type = "trick";
					f.reward_id = 5;
					f.reward_num = 1;
                			list.Add(f);
                var g = new DaliyReward();
					g.id = 4;
					g.reward_type = "coin";
					g.reward_id = 1;
					g.reward_num = 500;
                			list.Add(g);
                var h = new DaliyReward();
					h.id = 5;
					h.reward_type = "trick";
					h.reward_id = 10;
					h.reward_num = 1;
                			list.Add(h);
                var i = new DaliyReward();
					i.id = 6;
					i.reward_type = "coin";
					i.reward_id = 1;
					// Coin amounts by id are 300, 500 and 700 for ids 1, 4 and 6, then 300, 400,
					// 450, 500, 600, 700 and 1000 for ids 8 to 14.
					i.reward_num = 700;
                			list.Add(i);
                var j = new DaliyReward();
					j.id = 7;
					j.reward_type = "trampoline";
					j.reward_id = 8;
					j.reward_num = 1;
                			list.Add(j);
                var k = new DaliyReward();
					k.id = 8;
					k.reward_type = "coin";
					k.reward_id = 1;
					k.reward_num = 300;
                			list.Add(k);
                var l = new DaliyReward();
					l.id = 9;
					l.reward_type = "coin";
					l.reward_id = 1;
					l.reward_num = 400;
                			list.Add(l);
                var m = new DaliyReward();
					m.id = 10;
					m.reward_type = "coin";
					m.reward_id = 1;
					m.reward_num = 450;
                			list.Add(m);
                var n = new DaliyReward();
					n.id = 11;
					n.reward_type = "coin";
					n.reward_id = 1;
					n.reward_num = 500;
                			list.Add(n);
                var o = new DaliyReward();
					o.id = 12;
					o.reward_type = "coin";
					o.reward_id = 1;
					o.reward_num = 600;
                			list.Add(o);
                var p = new DaliyReward();
					p.id = 13;
					p.reward_type = "coin";
					p.reward_id = 1;
					p.reward_num = 700;
                			list.Add(p);
                var q = new DaliyReward();
					q.id = 14;
					q.reward_type = "coin";
					q.reward_id = 1;
					q.reward_num = 1000;
                			list.Add(q);
                // Writes the fourteen reward rows in one call.
                sqliteHelper.BulkInsert(list, typeof(DaliyReward));
            }
            else if (sqliteHelper.IsTableExist<DbInfo>() == false || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // Same stale-version condition as before.
                var sqliteTransactionHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // Opens the transaction for the twenty-eight DaliyReward statements.
                sqliteTransactionHelper.ExecuteNonQuery("begin");
                var result_745 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DaliyReward WHERE id='1.0')");
                if ((long)result_745.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO DaliyReward(id, reward_type, reward_id, reward_num) VALUES (1, 'coin', 1, 300)");
                }
                else
                {
                	// All four columns are set, so reward edits reach existing rows in full.
                	sqliteTransactionHelper.ExecuteQuery("UPDATE DaliyReward SET id=1, reward_type='coin', reward_id=1, reward_num=300 WHERE id='1.0'");
                }
                var result_859 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DaliyReward WHERE id='2.0')");
                if ((long)result_859.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO DaliyReward(id, reward_type, reward_id, reward_num) VALUES (2, 'trampoline', 12, 1)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE DaliyReward SET id=2, reward_type='trampoline', reward_id=12, reward_num=1 WHERE id='2.0'");
                }
                var result_873 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DaliyReward WHERE id='3.0')");
                if ((long)result_873.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO DaliyReward(id, reward_type, reward_id, reward_num) VALUES (3, 'trick', 5, 1)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE DaliyReward SET id=3, reward_type='trick', reward_id=5, reward_num=1 WHERE id='3.0'");
                }
                var result_766 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DaliyReward WHERE id='4.0')");
                if ((long)result_766.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO DaliyReward(id, reward_type, reward_id, reward_num) VALUES (4, 'coin', 1, 500)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE DaliyReward SET id=4, reward_type='coin', reward_id=1, reward_num=500 WHERE id='4.0'");
                }
                var result_698 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DaliyReward WHERE id='5.0')");
                if ((long)result_698.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO DaliyReward(id, reward_type, reward_id, reward_num) VALUES (5, 'trick', 10, 1)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE DaliyReward SET id=5, reward_type='trick', reward_id=10, reward_num=1 WHERE id='5.0'");
                }
                var result_409 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DaliyReward WHERE id='6.0')");
                if ((long)result_409.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO DaliyReward(id, reward_type, reward_id, reward_num) VALUES (6, 'coin', 1, 700)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE DaliyReward SET id=6, reward_type='coin', reward_id=1, reward_num=700 WHERE id='6.0'");
                }
                var result_852 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DaliyReward WHERE id='7.0')");
                if ((long)result_852.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO DaliyReward(id, reward_type, reward_id, reward_num) VALUES (7, 'trampoline', 8, 1)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE DaliyReward SET id=7, reward_type='trampoline', reward_id=8, reward_num=1 WHERE id='7.0'");
                }
                var result_19 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DaliyReward WHERE id='8.0')");
                if ((long)result_19.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO DaliyReward(id, reward_type, reward_id, reward_num) VALUES (8, 'coin', 1, 300)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE DaliyReward SET id=8, reward_type='coin', reward_id=1, reward_num=300 WHERE id='8.0'");
                }
                var result_271 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DaliyReward WHERE id='9.0')");
                if ((long)result_271.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO DaliyReward(id, reward_type, reward_id, reward_num) VALUES (9, 'coin', 1, 400)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE DaliyReward SET id=9, reward_type='coin', reward_id=1, reward_num=400 WHERE id='9.0'");
                }
                var result_161 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DaliyReward WHERE id='10.0')");
                if ((long)result_161.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO DaliyReward(id, reward_type, reward_id, reward_num) VALUES (10, 'coin', 1, 450)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE DaliyReward SET id=10, reward_type='coin', reward_id=1, reward_num=450 WHERE id='10.0'");
                }
                var result_233 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DaliyReward WHERE id='11.0')");
                if ((long)result_233.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO DaliyReward(id, reward_type, reward_id, reward_num) VALUES (11, 'coin', 1, 500)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE DaliyReward SET id=11, reward_type='coin', reward_id=1, reward_num=500 WHERE id='11.0'");
                }
                var result_378 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DaliyReward WHERE id='12.0')");
                if ((long)result_378.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO DaliyReward(id, reward_type, reward_id, reward_num) VALUES (12, 'coin', 1, 600)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE DaliyReward SET id=12, reward_type='coin', reward_id=1, reward_num=600 WHERE id='12.0'");
                }
                var result_590 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DaliyReward WHERE id='13.0')");
                if ((long)result_590.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO DaliyReward(id, reward_type, reward_id, reward_num) VALUES (13, 'coin', 1, 700)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE DaliyReward SET id=13, reward_type='coin', reward_id=1, reward_num=700 WHERE id='13.0'");
                }
                var result_989 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DaliyReward WHERE id='14.0')");
                if ((long)result_989.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO DaliyReward(id, reward_type, reward_id, reward_num) VALUES (14, 'coin', 1, 1000)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE DaliyReward SET id=14, reward_type='coin', reward_id=1, reward_num=1000 WHERE id='14.0'");
                }
                // Commits the DaliyReward refresh.
                sqliteTransactionHelper.ExecuteNonQuery("end");
            }
            // Achievement holds twelve rows. Each has three thresholds, Pha1 to Pha3, that rise
            // within the row, and three reward strings, Rew1 to Rew3.
            if (sqliteHelper.IsTableExist<Achievement>() == false)
            {
                sqliteHelper.CreateTable<Achievement>();                
				List<Achievement> list = new List<Achievement>();
                var d = new Achievement();
					d.id = 1;
					// Each AchDes contains one '$', and the text is stored as given.
					d.AchTit = "Addictive";
					d.AchDes = "Play the game for $ minutes.";
					d.Pha1 = 5;
					// Rew strings are three parts joined by '#', such as 'tricks#12#1' or
					// 'coin#0#200'. The coin rewards put 0 in the middle part and the amount last.
					// The first parts used are tricks, coin, scene and tram.
					d.Rew1 = "tricks#12#1";
					d.Pha2 = 30;
					d.Rew2 = "coin#0#200";
					d.Pha3 = 100;
					d.Rew3 = "coin#0#300";
					// CurPha and CurGet start at 0 on every row except id 8, whose CurPha starts
					// at 1.
					d.CurPha = 0;
					d.CurGet = 0;
                			list.Add(d);
                var e = new Achievement();
					e.id = 2;
					e.AchTit = "Star chaser";
					e.AchDes = "Collect $ stars.";
					e.Pha1 = 30;
					e.Rew1 = "scene#2#1";
					e.Pha2 = 70;
					e.Rew2 = "scene#3#1";
					e.Pha3 = 96;
					e.Rew3 = "scene#4#1";
					e.CurPha = 0;
					e.CurGet = 0;
                			list.Add(e);
                var f = new Achievement();
					f.id = 3;
					f.AchTit = "Trampoliner";
					f.AchDes = "Play the game for $ times.";
					f.Pha1 = 10;
					f.Rew1 = "coin#0#200";
					f.Pha2 = 30;
					f.Rew2 = "coin#0#300";
					f.Pha3 = 50;
					f.Rew3 = "tricks#14#1";
					f.CurPha = 0;
					f.CurGet = 0;
                			list.Add(f);
                var g = new Achievement();
					g.id = 4;
					g.AchTit = "Never give up";
					g.AchDes = "Retry challenge for $ times.";
					g.Pha1 = 20;
					g.Rew1 = "tram#8#1";
					g.Pha2 = 50;
					g.Rew2 = "tricks#6#1";
					g.Pha3 = 100;
					g.Rew3 = "coin#0#400";
					g.CurPha = 0;
					g.CurGet = 0;
                			list.Add(g);
                var h = new Achievement();
					h.id = 5;
					h.AchTit = "Spin master";
					h.AchDes = "Spin $ times.";
					h.Pha1 = 20;
					h.Rew1 = "coin#0#200";
					h.Pha2 = 50;
					h.Rew2 = "coin#0#400";
					h.Pha3 = 100;
					h.Rew3 = "coin#0#1000";
					h.CurPha = 0;
					h.CurGet = 0;
                			list.Add(h);
                var i = new Achievement();
					i.id = 6;
					i.AchTit = "Flip master";
					i.AchDes = "Flip $ times.";
					i.Pha1 = 500;
					i.Rew1 = "tricks#9#1";
					i.Pha2 = 1000;
					i.Rew2 = "coin#0#400";
					i.Pha3 = 2000;
					i.Rew3 = "tram#3#1";
					i.CurPha = 0;
					i.CurGet = 0;
                			list.Add(i);
                var j = new Achievement();
					j.id = 7;
					j.AchTit = "Level max";
					j.AchDes = "$ roles reached max level.";
					j.Pha1 = 2;
					j.Rew1 = "coin#0#300";
					j.Pha2 = 3;
					j.Rew2 = "coin#0#500";
					j.Pha3 = 4;
					j.Rew3 = "coin#0#800";
					j.CurPha = 0;
					j.CurGet = 0;
                			list.Add(j);
                var k = new Achievement();
					k.id = 8;
					k.AchTit = "Role Collecter";
					k.AchDes = "Own $ roles.";
					k.Pha1 = 2;
					k.Rew1 = "tricks#3#1";
					k.Pha2 = 3;
					k.Rew2 = "coin#0#300";
					k.Pha3 = 4;
					k.Rew3 = "coin#0#600";
					// Id 8 is seeded with CurPha 1 instead of 0, and the refresh insert writes the
					// same 1.
					k.CurPha = 1;
					k.CurGet = 0;
                			list.Add(k);
                var l = new Achievement();
					l.id = 9;
					l.AchTit = "Full of energy";
					l.AchDes = "Refill energy $ times.";
					l.Pha1 = 2;
					l.Rew1 = "tram#2#1";
					l.Pha2 = 6;
					l.Rew2 = "tram#5#1";
					l.Pha3 = 10;
					l.Rew3 = "tram#10#1";
					l.CurPha = 0;
					l.CurGet = 0;
                			list.Add(l);
                var m = new Achievement();
					m.id = 10;
					m.AchTit = "Clown";
					m.AchDes = "Use tricks $ times.";
					m.Pha1 = 10;
					m.Rew1 = "tricks#13#1";
					m.Pha2 = 50;
					m.Rew2 = "coin#0#500";
					m.Pha3 = 100;
					m.Rew3 = "coin#0#800";
					m.CurPha = 0;
					m.CurGet = 0;
                			list.Add(m);
                var n = new Achievement();
					n.id = 11;
					n.AchTit = "Level Clear";
					n.AchDes = "Clear Level $.";
					n.Pha1 = 7;
					n.Rew1 = "tram#2#1";
					n.Pha2 = 28;
					n.Rew2 = "coin#0#1000";
					n.Pha3 = 50;
					n.Rew3 = "coin#0#2000";
					n.CurPha = 0;
					n.CurGet = 0;
                			list.Add(n);
                var o = new Achievement();
					o.id = 12;
					o.AchTit = "Rich one";
					o.AchDes = "Own $ trampolines.";
					o.Pha1 = 3;
					o.Rew1 = "tricks#10#1";
					o.Pha2 = 5;
					o.Rew2 = "coin#0#600";
					o.Pha3 = 10;
					o.Rew3 = "coin#0#2000";
					o.CurPha = 0;
					o.CurGet = 0;
                			list.Add(o);
                // Writes the twelve achievements in one call.
                sqliteHelper.BulkInsert(list, typeof(Achievement));
            }
            else if (sqliteHelper.IsTableExist<DbInfo>() == false || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // Same stale-version condition as before.
                var sqliteTransactionHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // Opens the transaction for the twenty-four Achievement statements.
                sqliteTransactionHelper.ExecuteNonQuery("begin");
                var result_117 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Achievement WHERE id='1.0')");
                if ((long)result_117.Rows[0][0] == 0)
                {
                	// A missing achievement is inserted with all eleven columns, with CurPha and
                	// CurGet at their seed values.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO Achievement(id, AchTit, AchDes, Pha1, Rew1, Pha2, Rew2, Pha3, Rew3, CurPha, CurGet) VALUES (1, 'Addictive', 'Play the game for $ minutes.', 5, 'tricks#12#1', 30, 'coin#0#200', 100, 'coin#0#300', 0, 0)");
                }
                else
                {
                	// This UPDATE leaves CurPha and CurGet out, so progress survives an upgrade.
                	sqliteTransactionHelper.ExecuteQuery("UPDATE Achievement SET id=1, AchTit='Addictive', AchDes='Play the game for $ minutes.', Pha1=5, Rew1='tricks#12#1', Pha2=30, Rew2='coin#0#200', Pha3=100, Rew3='coin#0#300' WHERE id='1.0'");
                }
                var result_626 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Achievement WHERE id='2.0')");
                if ((long)result_626.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO Achievement(id, AchTit, AchDes, Pha1, Rew1, Pha2, Rew2, Pha3, Rew3, CurPha, CurGet) VALUES (2, 'Star chaser', 'Collect $ stars.', 30, 'scene#2#1', 70, 'scene#3#1', 96, 'scene#4#1', 0, 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE Achievement SET id=2, AchTit='Star chaser', AchDes='Collect $ stars.', Pha1=30, Rew1='scene#2#1', Pha2=70, Rew2='scene#3#1', Pha3=96, Rew3='scene#4#1' WHERE id='2.0'");
                }
                var result_413 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Achievement WHERE id='3.0')");
                if ((long)result_413.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO Achievement(id, AchTit, AchDes, Pha1, Rew1, Pha2, Rew2, Pha3, Rew3, CurPha, CurGet) VALUES (3, 'Trampoliner', 'Play the game for $ times.', 10, 'coin#0#200', 30, 'coin#0#300', 50, 'tricks#14#1', 0, 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE Achievement SET id=3, AchTit='Trampoliner', AchDes='Play the game for $ times.', Pha1=10, Rew1='coin#0#200', Pha2=30, Rew2='coin#0#300', Pha3=50, Rew3='tricks#14#1' WHERE id='3.0'");
                }
                var result_32 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Achievement WHERE id='4.0')");
                if ((long)result_32.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO Achievement(id, AchTit, AchDes, Pha1, Rew1, Pha2, Rew2, Pha3, Rew3, CurPha, CurGet) VALUES (4, 'Never give up', 'Retry challenge for $ times.', 20, 'tram#8#1', 50, 'tricks#6#1', 100, 'coin#0#400', 0, 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE Achievement SET id=4, AchTit='Never give up', AchDes='Retry challenge for $ times.', Pha1=20, Rew1='tram#8#1', Pha2=50, Rew2='tricks#6#1', Pha3=100, Rew3='coin#0#400' WHERE id='4.0'");
                }
                var result_468 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Achievement WHERE id='5.0')");
                if ((long)result_468.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO Achievement(id, AchTit, AchDes, Pha1, Rew1, Pha2, Rew2, Pha3, Rew3, CurPha, CurGet) VALUES (5, 'Spin master', 'Spin $ times.', 20, 'coin#0#200', 50, 'coin#0#400', 100, 'coin#0#1000', 0, 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE Achievement SET id=5, AchTit='Spin master', AchDes='Spin $ times.', Pha1=20, Rew1='coin#0#200', Pha2=50, Rew2='coin#0#400', Pha3=100, Rew3='coin#0#1000' WHERE id='5.0'");
                }
                var result_441 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Achievement WHERE id='6.0')");
                if ((long)result_441.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO Achievement(id, AchTit, AchDes, Pha1, Rew1, Pha2, Rew2, Pha3, Rew3, CurPha, CurGet) VALUES (6, 'Flip master', 'Flip $ times.', 500, 'tricks#9#1', 1000, 'coin#0#400', 2000, 'tram#3#1', 0, 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE Achievement SET id=6, AchTit='Flip master', AchDes='Flip $ times.', Pha1=500, Rew1='tricks#9#1', Pha2=1000, Rew2='coin#0#400', Pha3=2000, Rew3='tram#3#1' WHERE id='6.0'");
                }
                var result_785 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Achievement WHERE id='7.0')");
                if ((long)result_785.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO Achievement(id, AchTit, AchDes, Pha1, Rew1, Pha2, Rew2, Pha3, Rew3, CurPha, CurGet) VALUES (7, 'Level max', '$ roles reached max level.', 2, 'coin#0#300', 3, 'coin#0#500', 4, 'coin#0#800', 0, 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE Achievement SET id=7, AchTit='Level max', AchDes='$ roles reached max level.', Pha1=2, Rew1='coin#0#300', Pha2=3, Rew2='coin#0#500', Pha3=4, Rew3='coin#0#800' WHERE id='7.0'");
                }
                var result_797 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Achievement WHERE id='8.0')");
                if ((long)result_797.Rows[0][0] == 0)
                {
                	// Id 8's insert writes CurPha 1, as in the seed list, where every other
                	// missing row gets 0.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO Achievement(id, AchTit, AchDes, Pha1, Rew1, Pha2, Rew2, Pha3, Rew3, CurPha, CurGet) VALUES (8, 'Role Collecter', 'Own $ roles.', 2, 'tricks#3#1', 3, 'coin#0#300', 4, 'coin#0#600', 1, 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE Achievement SET id=8, AchTit='Role Collecter', AchDes='Own $ roles.', Pha1=2, Rew1='tricks#3#1', Pha2=3, Rew2='coin#0#300', Pha3=4, Rew3='coin#0#600' WHERE id='8.0'");
                }
                var result_886 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Achievement WHERE id='9.0')");
                if ((long)result_886.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO Achievement(id, AchTit, AchDes, Pha1, Rew1, Pha2, Rew2, Pha3, Rew3, CurPha, CurGet) VALUES (9, 'Full of energy', 'Refill energy $ times.', 2, 'tram#2#1', 6, 'tram#5#1', 10, 'tram#10#1', 0, 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE Achievement SET id=9, AchTit='Full of energy', AchDes='Refill energy $ times.', Pha1=2, Rew1='tram#2#1', Pha2=6, Rew2='tram#5#1', Pha3=10, Rew3='tram#10#1' WHERE id='9.0'");
                }
                var result_777 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Achievement WHERE id='10.0')");
                if ((long)result_777.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO Achievement(id, AchTit, AchDes, Pha1, Rew1, Pha2, Rew2, Pha3, Rew3, CurPha, CurGet) VALUES (10, 'Clown', 'Use tricks $ times.', 10, 'tricks#13#1', 50, 'coin#0#500', 100, 'coin#0#800', 0, 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE Achievement SET id=10, AchTit='Clown', AchDes='Use tricks $ times.', Pha1=10, Rew1='tricks#13#1', Pha2=50, Rew2='coin#0#500', Pha3=100, Rew3='coin#0#800' WHERE id='10.0'");
                }
                var result_955 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Achievement WHERE id='11.0')");
                if ((long)result_955.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO Achievement(id, AchTit, AchDes, Pha1, Rew1, Pha2, Rew2, Pha3, Rew3, CurPha, CurGet) VALUES (11, 'Level Clear', 'Clear Level $.', 7, 'tram#2#1', 28, 'coin#0#1000', 50, 'coin#0#2000', 0, 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE Achievement SET id=11, AchTit='Level Clear', AchDes='Clear Level $.', Pha1=7, Rew1='tram#2#1', Pha2=28, Rew2='coin#0#1000', Pha3=50, Rew3='coin#0#2000' WHERE id='11.0'");
                }
                var result_597 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Achievement WHERE id='12.0')");
                if ((long)result_597.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO Achievement(id, AchTit, AchDes, Pha1, Rew1, Pha2, Rew2, Pha3, Rew3, CurPha, CurGet) VALUES (12, 'Rich one', 'Own $ trampolines.', 3, 'tricks#10#1', 5, 'coin#0#600', 10, 'coin#0#2000', 0, 0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE Achievement SET id=12, AchTit='Rich one', AchDes='Own $ trampolines.', Pha1=3, Rew1='tricks#10#1', Pha2=5, Rew2='coin#0#600', Pha3=10, Rew3='coin#0#2000' WHERE id='12.0'");
                }
                // Commits the Achievement refresh.
                sqliteTransactionHelper.ExecuteNonQuery("end");
            }
            // LimitTimeOffer holds eighteen rows in five groups. Here id is a string, and it
            // repeats within each group, '1.0' to '5.0'.
            if (sqliteHelper.IsTableExist<LimitTimeOffer>() == false)
            {
                sqliteHelper.CreateTable<LimitTimeOffer>();                
				List<LimitTimeOffer> list = new List<LimitTimeOffer>();
                var d = new LimitTimeOffer();
					// Each group opens with a row whose good_id is 'limited-time offer' and whose
					// good_count is fractional: 1.99 here and 2.99 for the other four groups. The
					// remaining rows carry 1 for an item or a cash amount.
					d.id = "1.0";
					d.good_id = "limited-time offer";
					d.good_icon = "Game Mode Gift";
					d.good_count = 1.99f;
                			list.Add(d);
                var e = new LimitTimeOffer();
					e.id = "1.0";
					e.good_id = "SnookerMode";
					e.good_icon = "Basketball_ColorBall";
					e.good_count = 1;
                			list.Add(e);
                var f = new LimitTimeOffer();
					f.id = "1.0";
					f.good_id = "GolfMode";
					f.good_icon = "PublicProp_FrozenTime";
					f.good_count = 1;
                			list.Add(f);
                var g = new LimitTimeOffer();
					g.id = "1.0";
					g.good_id = "cash";
					g.good_icon = "cash";
					// The cash rows close each group, with 5000, 8000, 8000, 13000 and 13000 for
					// ids '1.0' to '5.0'.
					g.good_count = 5000;
                			list.Add(g);
                var h = new LimitTimeOffer();
					h.id = "2.0";
					h.good_id = "limited-time offer";
					h.good_icon = "Epic Darts Gift";
					h.good_count = 2.99f;
                			list.Add(h);
                var i = new LimitTimeOffer();
					i.id = "2.0";
					i.good_id = "Dart_10";
					i.good_icon = "Dart_10";
					i.good_count = 1;
                			list.Add(i);
                var j = new LimitTimeOffer();
					j.id = "2.0";
					j.good_id = "Dart_11";
					j.good_icon = "Dart_11";
					j.good_count = 1;
                			list.Add(j);
                var k = new LimitTimeOffer();
					k.id = "2.0";
					k.good_id = "cash";
					k.good_icon = "cash";
					k.good_count = 8000;
                			list.Add(k);
                var l = new LimitTimeOffer();
					l.id = "3.0";
					l.good_id = "limited-time offer";
					l.good_icon = "Epic Board Gift";
					l.good_count = 2.99f;
                			list.Add(l);
                var m = new LimitTimeOffer();
					m.id = "3.0";
					m.good_id = "Board_05";
					m.good_icon = "BoardSell_04";
					m.good_count = 1;
                			list.Add(m);
                var n = new LimitTimeOffer();
					n.id = "3.0";
					n.good_id = "Board_04";
					n.good_icon = "BoardSell_02";
					n.good_count = 1;
                			list.Add(n);
                var o = new LimitTimeOffer();
					o.id = "3.0";
					o.good_id = "cash";
					o.good_icon = "cash";
					o.good_count = 8000;
                			list.Add(o);
                var p = new LimitTimeOffer();
					p.id = "4.0";
					p.good_id = "limited-time offer";
					p.good_icon = "Legend Darts Gift";
					p.good_count = 2.99f;
                			list.Add(p);
                var q = new LimitTimeOffer();
					q.id = "4.0";
					q.good_id = "Dart_12";
					q.good_icon = "Dart_12";
					q.good_count = 1;
                			list.Add(q);
                var r = new LimitTimeOffer();
					r.id = "4.0";
					r.good_id = "cash";
					r.good_icon = "cash";
					r.good_count = 13000;
                			list.Add(r);
                var s = new LimitTimeOffer();
					s.id = "5.0";
					s.good_id = "limited-time offer";
					s.good_icon = "Legend Board Gift";
					s.good_count = 2.99f;
                			list.Add(s);
                var t = new LimitTimeOffer();
					t.id = "5.0";
					t.good_id = "Board_06";
					t.good_icon = "BoardSell_03";
					t.good_count = 1;
                			list.Add(t);
                var u = new LimitTimeOffer();
					u.id = "5.0";
					u.good_id = "cash";
					u.good_icon = "cash";
					u.good_count = 13000;
                			list.Add(u);
                // Writes the eighteen offer rows in one call.
                sqliteHelper.BulkInsert(list, typeof(LimitTimeOffer));
            }
            else if (sqliteHelper.IsTableExist<DbInfo>() == false || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // Same stale-version condition as before.
                var sqliteTransactionHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // Opens the transaction for the thirty-six LimitTimeOffer statements.
                sqliteTransactionHelper.ExecuteNonQuery("begin");
                // The rows in a group repeat the same id, so each row is found by id and good_id.
                var result_757 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='1.0' AND good_id='limited-time offer')");
                // When no row has this id and good_id pair, the REPLACE below adds it.
                if ((long)result_757.Rows[0][0] == 0)
                {
                	// good_count is a float, so the SQL writes whole numbers as 1.0, 5000.0 and
                	// the like.
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('1.0', 'limited-time offer', 'Game Mode Gift', 1.99)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='1.0', good_id='limited-time offer', good_icon='Game Mode Gift', good_count=1.99 WHERE id='1.0' AND good_id='limited-time offer'");
                }
                var result_263 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='1.0' AND good_id='SnookerMode')");
                if ((long)result_263.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('1.0', 'SnookerMode', 'Basketball_ColorBall', 1.0)");
                }
                else
                {
                	// id and good_id appear in SET with the same values they are matched on in
                	// WHERE, so in effect this UPDATE changes only good_icon and good_count.
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='1.0', good_id='SnookerMode', good_icon='Basketball_ColorBall', good_count=1.0 WHERE id='1.0' AND good_id='SnookerMode'");
                }
                var result_656 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='1.0' AND good_id='GolfMode')");
                if ((long)result_656.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('1.0', 'GolfMode', 'PublicProp_FrozenTime', 1.0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='1.0', good_id='GolfMode', good_icon='PublicProp_FrozenTime', good_count=1.0 WHERE id='1.0' AND good_id='GolfMode'");
                }
                var result_48 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='1.0' AND good_id='cash')");
                if ((long)result_48.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('1.0', 'cash', 'cash', 5000.0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='1.0', good_id='cash', good_icon='cash', good_count=5000.0 WHERE id='1.0' AND good_id='cash'");
                }
                var result_783 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='2.0' AND good_id='limited-time offer')");
                if ((long)result_783.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('2.0', 'limited-time offer', 'Epic Darts Gift', 2.99)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='2.0', good_id='limited-time offer', good_icon='Epic Darts Gift', good_count=2.99 WHERE id='2.0' AND good_id='limited-time offer'");
                }
                var result_834 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='2.0' AND good_id='Dart_10')");
                if ((long)result_834.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('2.0', 'Dart_10', 'Dart_10', 1.0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='2.0', good_id='Dart_10', good_icon='Dart_10', good_count=1.0 WHERE id='2.0' AND good_id='Dart_10'");
                }
                var result_746 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='2.0' AND good_id='Dart_11')");
                if ((long)result_746.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('2.0', 'Dart_11', 'Dart_11', 1.0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='2.0', good_id='Dart_11', good_icon='Dart_11', good_count=1.0 WHERE id='2.0' AND good_id='Dart_11'");
                }
                var result_75 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='2.0' AND good_id='cash')");
                if ((long)result_75.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('2.0', 'cash', 'cash', 8000.0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='2.0', good_id='cash', good_icon='cash', good_count=8000.0 WHERE id='2.0' AND good_id='cash'");
                }
                var result_849 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='3.0' AND good_id='limited-time offer')");
                if ((long)result_849.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('3.0', 'limited-time offer', 'Epic Board Gift', 2.99)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='3.0', good_id='limited-time offer', good_icon='Epic Board Gift', good_count=2.99 WHERE id='3.0' AND good_id='limited-time offer'");
                }
                var result_877 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='3.0' AND good_id='Board_05')");
                if ((long)result_877.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('3.0', 'Board_05', 'BoardSell_04', 1.0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='3.0', good_id='Board_05', good_icon='BoardSell_04', good_count=1.0 WHERE id='3.0' AND good_id='Board_05'");
                }
                var result_364 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='3.0' AND good_id='Board_04')");
                if ((long)result_364.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('3.0', 'Board_04', 'BoardSell_02', 1.0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='3.0', good_id='Board_04', good_icon='BoardSell_02', good_count=1.0 WHERE id='3.0' AND good_id='Board_04'");
                }
                var result_321 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='3.0' AND good_id='cash')");
                if ((long)result_321.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('3.0', 'cash', 'cash', 8000.0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='3.0', good_id='cash', good_icon='cash', good_count=8000.0 WHERE id='3.0' AND good_id='cash'");
                }
                var result_596 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='4.0' AND good_id='limited-time offer')");
                if ((long)result_596.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('4.0', 'limited-time offer', 'Legend Darts Gift', 2.99)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='4.0', good_id='limited-time offer', good_icon='Legend Darts Gift', good_count=2.99 WHERE id='4.0' AND good_id='limited-time offer'");
                }
                var result_813 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='4.0' AND good_id='Dart_12')");
                if ((long)result_813.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('4.0', 'Dart_12', 'Dart_12', 1.0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='4.0', good_id='Dart_12', good_icon='Dart_12', good_count=1.0 WHERE id='4.0' AND good_id='Dart_12'");
                }
                var result_944 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='4.0' AND good_id='cash')");
                if ((long)result_944.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('4.0', 'cash', 'cash', 13000.0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='4.0', good_id='cash', good_icon='cash', good_count=13000.0 WHERE id='4.0' AND good_id='cash'");
                }
                var result_770 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='5.0' AND good_id='limited-time offer')");
                if ((long)result_770.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('5.0', 'limited-time offer', 'Legend Board Gift', 2.99)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='5.0', good_id='limited-time offer', good_icon='Legend Board Gift', good_count=2.99 WHERE id='5.0' AND good_id='limited-time offer'");
                }
                var result_334 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='5.0' AND good_id='Board_06')");
                if ((long)result_334.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('5.0', 'Board_06', 'BoardSell_03', 1.0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='5.0', good_id='Board_06', good_icon='BoardSell_03', good_count=1.0 WHERE id='5.0' AND good_id='Board_06'");
                }
                var result_934 = sqliteTransactionHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM LimitTimeOffer WHERE id='5.0' AND good_id='cash')");
                if ((long)result_934.Rows[0][0] == 0)
                {
                	sqliteTransactionHelper.ExecuteQuery("REPLACE INTO LimitTimeOffer(id, good_id, good_icon, good_count) VALUES ('5.0', 'cash', 'cash', 13000.0)");
                }
                else
                {
                	sqliteTransactionHelper.ExecuteQuery("UPDATE LimitTimeOffer SET id='5.0', good_id='cash', good_icon='cash', good_count=13000.0 WHERE id='5.0' AND good_id='cash'");
                }
                // Commits the LimitTimeOffer refresh.
                sqliteTransactionHelper.ExecuteNonQuery("end");
            }
            // DbInfo is created here, if missing, only after all eleven tables. Every check above
            // therefore saw it missing and refreshed each table that already existed.
            if (sqliteHelper.IsTableExist<DbInfo>() == false)
            {
                // The new table holds no rows at first; the version row is written just below.
                sqliteHelper.CreateTable<DbInfo>();
            }
            // The version is written only after all tables are handled, so every check in this run
            // compared against the same stored value.
            DbInfo versionInfo = new DbInfo();
            versionInfo.key = "version";
            // GetVersion returns 4, which is stored as the text '4' that int.Parse reads back on
            // the next run.
            versionInfo.value = GetVersion().ToString();
            // InsertOrUpdate stores the row with key 'version'. The checks above read the first
            // DbInfo row instead of looking up this key, so they see this value as long as it is
            // the first row.
            sqliteHelper.InsertOrUpdate<DbInfo>(versionInfo);
        }

		/// <summary>
		/// Returns null, not an empty list, so a caller that iterates the result must test for null
		/// first.
		/// </summary>
		public override List<GenerateInfo> GetGenerateInfos()
        {
            return null;
        }

        /// <summary>
        /// Virtual so that a subclass can return another number. Raising it, for example to 5 while
        /// databases hold '4', makes the next Generate refresh every existing table once; that run
        /// then stores '5', and later runs skip the refreshes.
        /// </summary>
        public virtual int GetVersion()
        {
            return 4;
        }
    }
}
