/*
 * Console harness that builds hand-made card lists, wraps them in each card-group class, and
 * prints whether each group is valid and how two groups compare, then plays one simulated game.
 * Main calls each check in turn. Most checks build two List<Card> objects and construct a group
 * from each. They write IsValid for both, then the cards of the first list, a '>' sign, the cards
 * of the second list and the comparison result. The factory checks get their groups from
 * CardGroupFactory instead of constructors. GameManageTest drives GameManage through bidding and
 * then the turn loop, and nothing but console output is shared between checks.
 */
using FightLandloard.Modal;
using System;
using System.Collections.Generic;

namespace FightLandloard.Test
{
    class Program
    {
        /// <summary>
        /// Runs every check in a fixed order, each building its own lists and groups, with the game
        /// simulation last; ReadKey then holds the console open until a key is pressed.
        /// </summary>
        static void Main(string[] args)
        {
            SingleCardTest();
            DoubleCardTest();
            DoubleSeqTest();
            ThreeGroupTest();
            ThreeWithOneGroupTest();
            ThreeWithDoubleGroupTest();
            PlaneWithNothingGroupTest();
            PlaneWithSingleGroupTest();
            PlaneWithDoubleGroupTest();
            SingleSeqGroupTest();
            BomGroupTest();
            BomPlaneWithNothingGroupTest();
            BomPlaneWithSingleGroupTest();
            BomPlaneWithDoubleGroupTest();
            PlaneAndBomGroupTest();
            CardGroupFactoryTest();
            CardGroupFactoryTest2();
            GameManageTest();
         
            Console.ReadKey();

        }

        /// <summary>
        /// 单牌判断测试
        /// </summary>
        static void SingleCardTest()
        {
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            list.Add(new Card(2, "4"));
            list2.Add(new Card(2, "3"));
            // The base group class is used directly for a one-card hand, and the comparison below
            // runs only when both groups report valid, unlike the later checks, which print
            // IsValid and compare regardless.
            BaseCardGroup bg = new BaseCardGroup(list);
            BaseCardGroup bg2 = new BaseCardGroup(list2);
            bool isValid1 = bg.IsValid();
            bool isValid2 = bg2.IsValid();
            if (isValid1 && isValid2)
            {
                bool bRs = bg.CompareToOther(bg2);
                // Each card prints as its CardType followed by CardStr with no separator, so
                // Card(2, "4") against Card(3? no) Card(2, "3") prints as 24>23 followed by True
                // or False.
                Console.WriteLine(list[0].CardType.ToString() + list[0].CardStr + ">" + list2[0].CardType.ToString() + list2[0].CardStr + bRs.ToString());
            }

        }

        /// <summary>
        /// 一对牌判断
        /// </summary>
        static void DoubleCardTest()
        {
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            // Both cards share CardStr "a" and differ only in type, 2 and 3; the second list does
            // the same with "10" and types 3 and 4.
            list.Add(new Card(2, "a"));
            list.Add(new Card(3, "a"));
            list2.Add(new Card(3, "10"));
            list2.Add(new Card(4, "10"));
            DoubleCardsGroup bg = new DoubleCardsGroup(list);
            DoubleCardsGroup bg2 = new DoubleCardsGroup(list2);
            Console.WriteLine(bg.IsValid());
            Console.WriteLine(bg2.IsValid());
            // CompareToOther is called even when either IsValid line printed False, so read this
            // result together with the two lines above it.
            Console.WriteLine(list[0].CardType.ToString() + list[0].CardStr + ">" + list2[0].CardType.ToString() + list2[0].CardStr + bg.CompareToOther(bg2).ToString());

        }


        /// <summary>
        /// 连对判断
        /// </summary>
        static void DoubleSeqTest()
        {
            //连对组
            List<Card> list1 = new List<Card>();
            List<Card> list2 = new List<Card>();

            // The pairs are added out of rank order (a, q, k, j), so the output shows how
            // DoubleSeqGroup treats unsorted input.
            list1.Add(new Card(2, "a"));
            list1.Add(new Card(3, "a"));
            list1.Add(new Card(2, "q"));
            list1.Add(new Card(3, "q"));
            list1.Add(new Card(2, "k"));
            list1.Add(new Card(3, "k"));
            list1.Add(new Card(2, "j"));
            list1.Add(new Card(3, "j"));

            // The second list holds pairs of 2, 3, 4 and 5 in ascending order, eight cards like
            // the first list.
            list2.Add(new Card(3, "2"));
            list2.Add(new Card(4, "2"));
            list2.Add(new Card(3, "3"));
            list2.Add(new Card(4, "3"));
            list2.Add(new Card(3, "4"));
            list2.Add(new Card(4, "4"));
            list2.Add(new Card(3, "5"));
            list2.Add(new Card(4, "5"));

            DoubleSeqGroup bg1 = new DoubleSeqGroup(list1);
            DoubleSeqGroup bg2 = new DoubleSeqGroup(list2);
            Console.WriteLine(bg1.IsValid());
            Console.WriteLine(bg2.IsValid());
            // Cards print back to back with no space between them, unlike the later checks, which
            // add a space after each card.
            for (int i = 0; i < list1.Count; i++)
            {
                Console.Write(list1[i].CardType.ToString() + list1[i].CardStr);
            }
            Console.Write(">");
            for (int i = 0; i < list2.Count; i++)
            {
                Console.Write(list2[i].CardType.ToString() + list2[i].CardStr);
            }
            // The result lands on the same console line, right after the second list's cards.
            Console.WriteLine(bg1.CompareToOther(bg2));


        }

        /// <summary>
        /// 三张判断
        /// </summary>
        static void ThreeGroupTest()
        {
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            // Three "a" cards with types 2, 3 and 4, set against three "10" cards with types 3, 1
            // and 2.
            list.Add(new Card(2, "a"));
            list.Add(new Card(3, "a"));
            list.Add(new Card(4, "a"));
            list2.Add(new Card(3, "10"));
            list2.Add(new Card(1, "10"));
            list2.Add(new Card(2, "10"));
            ThreeCardGroup bg = new ThreeCardGroup(list);
            ThreeCardGroup bg2 = new ThreeCardGroup(list2);
            Console.WriteLine(bg.IsValid());
            Console.WriteLine(bg2.IsValid());
            for (int i = 0; i < list.Count; i++)
            {
                Console.Write(list[i].CardType.ToString() + list[i].CardStr + " ");
            }
            Console.Write(">");
            for (int i = 0; i < list2.Count; i++)
            {
                Console.Write(list2[i].CardType.ToString() + list2[i].CardStr + " ");
            }
            Console.WriteLine(bg.CompareToOther(bg2));

        }

        /// <summary>
        /// 三带一测试
        /// </summary>
        static void ThreeWithOneGroupTest()
        {
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            list.Add(new Card(2, "a"));
            list.Add(new Card(3, "a"));
            list.Add(new Card(4, "a"));
            // This fourth card is the single carried with the triple; its CardStr differs from the
            // three "a" cards.
            list.Add(new Card(4, "3"));
            list2.Add(new Card(3, "10"));
            list2.Add(new Card(1, "10"));
            list2.Add(new Card(2, "10"));
            //带一的牌
            list2.Add(new Card(1, "9"));

            ThreeWithOneGroup bg = new ThreeWithOneGroup(list);
            ThreeWithOneGroup bg2 = new ThreeWithOneGroup(list2);
            Console.WriteLine(bg.IsValid());
            Console.WriteLine(bg2.IsValid());
            for (int i = 0; i < list.Count; i++)
            {
                Console.Write(list[i].CardType.ToString() + list[i].CardStr + " ");
            }
            Console.Write(">");
            for (int i = 0; i < list2.Count; i++)
            {
                Console.Write(list2[i].CardType.ToString() + list2[i].CardStr + " ");
            }
            Console.WriteLine(bg.CompareToOther(bg2));

        }


        /// <summary>
        /// 三带二测试
        /// </summary>
        static void ThreeWithDoubleGroupTest()
        {
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            list.Add(new Card(2, "j"));
            list.Add(new Card(3, "j"));
            list.Add(new Card(4, "j"));
            //带的对子
            list.Add(new Card(4, "a"));
            list.Add(new Card(2, "a"));
            list2.Add(new Card(3, "10"));
            list2.Add(new Card(1, "10"));
            list2.Add(new Card(2, "10"));
            //带的对子
            list2.Add(new Card(1, "q"));
            list2.Add(new Card(2, "q"));

            // Held as BaseCardGroup, as in the checks that follow, so only members declared on the
            // base type are called on it.
            BaseCardGroup bg = new ThreeWithTowGroup(list);
            BaseCardGroup bg2 = new ThreeWithTowGroup(list2);
            Console.WriteLine(bg.IsValid());
            Console.WriteLine(bg2.IsValid());
            for (int i = 0; i < list.Count; i++)
            {
                Console.Write(list[i].CardType.ToString() + list[i].CardStr + " ");
            }
            Console.Write(">");
            for (int i = 0; i < list2.Count; i++)
            {
                Console.Write(list2[i].CardType.ToString() + list2[i].CardStr + " ");
            }
            Console.WriteLine(bg.CompareToOther(bg2));

        }

        /// <summary>
        /// 飞机不带测试
        /// </summary>
        static void PlaneWithNothingGroupTest()
        {
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            // Two triples, j then 10, listed higher rank first, against triples of 8 and 9 in
            // ascending order.
            list.Add(new Card(2, "j"));
            list.Add(new Card(3, "j"));
            list.Add(new Card(4, "j"));
            list.Add(new Card(3, "10"));
            list.Add(new Card(1, "10"));
            list.Add(new Card(2, "10"));
            list2.Add(new Card(2, "8"));
            list2.Add(new Card(3, "8"));
            list2.Add(new Card(4, "8"));
            list2.Add(new Card(3, "9"));
            list2.Add(new Card(1, "9"));
            list2.Add(new Card(2, "9"));
            BaseCardGroup bg = new PlaneWithNothingGroup(list);
            BaseCardGroup bg2 = new PlaneWithNothingGroup(list2);
            Console.WriteLine(bg.IsValid());
            Console.WriteLine(bg2.IsValid());
            for (int i = 0; i < list.Count; i++)
            {
                Console.Write(list[i].CardType.ToString() + list[i].CardStr + " ");
            }
            Console.Write(">");
            for (int i = 0; i < list2.Count; i++)
            {
                Console.Write(list2[i].CardType.ToString() + list2[i].CardStr + " ");
            }
            Console.WriteLine(bg.CompareToOther(bg2));
        }

        /// <summary>
        /// 飞机带单牌测试
        /// </summary>
        static void PlaneWithSingleGroupTest()
        {
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            // Triples of 9, j and 10 are interleaved with three single "3" cards, so the carried
            // singles share one CardStr and the triples are not in rank order; twelve cards in
            // all.
            list.Add(new Card(2, "9"));
            list.Add(new Card(3, "9"));
            list.Add(new Card(4, "9"));
            list.Add(new Card(4, "3"));
            list.Add(new Card(2, "j"));
            list.Add(new Card(3, "j"));
            list.Add(new Card(4, "j"));
            list.Add(new Card(3, "3"));
            list.Add(new Card(3, "10"));
            list.Add(new Card(1, "10"));
            list.Add(new Card(2, "10"));
            list.Add(new Card(1, "3"));
            //end
            list2.Add(new Card(2, "q"));
            list2.Add(new Card(3, "q"));
            list2.Add(new Card(4, "q"));
            list2.Add(new Card(4, "k"));
            list2.Add(new Card(3, "k"));
            list2.Add(new Card(1, "k"));
            list2.Add(new Card(2, "k"));
            list2.Add(new Card(1, "2"));

            // Both sides use the same class, so CompareToOther compares two groups of one kind, as
            // in the checks above.
            BaseCardGroup bg = new PlaneWithSingleGroup(list);
            BaseCardGroup bg2 = new PlaneWithSingleGroup(list2);
            Console.WriteLine(bg.IsValid());
            Console.WriteLine(bg2.IsValid());
            for (int i = 0; i < list.Count; i++)
            {
                Console.Write(list[i].CardType.ToString() + list[i].CardStr + " ");
            }
            Console.Write(">");
            for (int i = 0; i < list2.Count; i++)
            {
                Console.Write(list2[i].CardType.ToString() + list2[i].CardStr + " ");
            }
            Console.WriteLine(bg.CompareToOther(bg2));
        }

        /// <summary>
        /// 飞机带对牌测试
        /// </summary>
        static void PlaneWithDoubleGroupTest()
        {
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            // Fifteen cards: triples of 9, j and 10, each followed by a pair of 4, 2 and 5
            // respectively.
            list.Add(new Card(2, "9"));
            list.Add(new Card(3, "9"));
            list.Add(new Card(4, "9"));
            list.Add(new Card(4, "4"));
            list.Add(new Card(1, "4"));
            list.Add(new Card(2, "j"));
            list.Add(new Card(3, "j"));
            list.Add(new Card(4, "j"));
            list.Add(new Card(4, "2"));
            list.Add(new Card(1, "2"));
            list.Add(new Card(3, "10"));
            list.Add(new Card(1, "10"));
            list.Add(new Card(2, "10"));
            list.Add(new Card(4, "5"));
            list.Add(new Card(1, "5"));

            //end
            list2.Add(new Card(2, "q"));
            list2.Add(new Card(3, "q"));
            list2.Add(new Card(4, "q"));
            list2.Add(new Card(4, "3"));
            list2.Add(new Card(2, "3"));
            list2.Add(new Card(3, "k"));
            list2.Add(new Card(1, "k"));
            list2.Add(new Card(2, "k"));
            list2.Add(new Card(1, "4"));
            list2.Add(new Card(2, "4"));

            list2.Add(new Card(3, "a"));
            list2.Add(new Card(1, "a"));
            list2.Add(new Card(2, "a"));
            list2.Add(new Card(1, "5"));
            list2.Add(new Card(2, "5"));

            BaseCardGroup bg = new PlaneWithDoubleGroup(list);
            BaseCardGroup bg2 = new PlaneWithDoubleGroup(list2);
            Console.WriteLine(bg.IsValid());
            Console.WriteLine(bg2.IsValid());
            for (int i = 0; i < list.Count; i++)
            {
                Console.Write(list[i].CardType.ToString() + list[i].CardStr + " ");
            }
            Console.Write(">");
            for (int i = 0; i < list2.Count; i++)
            {
                Console.Write(list2[i].CardType.ToString() + list2[i].CardStr + " ");
            }
            Console.WriteLine(bg.CompareToOther(bg2));
        }

        /// <summary>
        /// 单连
        /// </summary>
        static void SingleSeqGroupTest()
        {
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            // Six cards 3 to 8 against six cards 7 to q; the two runs have equal length and
            // overlap at 7 and 8.
            list.Add(new Card(2, "3"));
            list.Add(new Card(3, "4"));
            list.Add(new Card(4, "5"));
            list.Add(new Card(4, "6"));
            list.Add(new Card(2, "7"));
            list.Add(new Card(2, "8"));
            list2.Add(new Card(3, "7"));
            list2.Add(new Card(3, "8"));
            list2.Add(new Card(1, "9"));
            list2.Add(new Card(2, "10"));
            list2.Add(new Card(1, "j"));
            list2.Add(new Card(2, "q"));

            // Types are mixed inside each run, so only CardStr forms the sequence here.
            BaseCardGroup bg = new SingleSeqGroup(list);
            BaseCardGroup bg2 = new SingleSeqGroup(list2);
            Console.WriteLine(bg.IsValid());
            Console.WriteLine(bg2.IsValid());
            for (int i = 0; i < list.Count; i++)
            {
                Console.Write(list[i].CardType.ToString() + list[i].CardStr + " ");
            }
            Console.Write(">");
            for (int i = 0; i < list2.Count; i++)
            {
                Console.Write(list2[i].CardType.ToString() + list2[i].CardStr + " ");
            }
            Console.WriteLine(bg.CompareToOther(bg2));
        }


        /// <summary>
        /// 炸弹牌型测试
        /// </summary>
        static void BomGroupTest()
        {
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            // Two cards of type 5 with CardStr "1" and "3", against four "2" cards with types 3,
            // 4, 1 and 2. The output shows whether BomGroup accepts the two-card list and how it
            // ranks against the four of a kind.
            list.Add(new Card(5, "1"));
            list.Add(new Card(5, "3"));
            
            list2.Add(new Card(3, "2"));
            list2.Add(new Card(4, "2"));
            list2.Add(new Card(1, "2"));
            list2.Add(new Card(2, "2"));

            BaseCardGroup bg = new BomGroup(list);
            BaseCardGroup bg2 = new BomGroup(list2);
            Console.WriteLine(bg.IsValid());
            Console.WriteLine(bg2.IsValid());
            for (int i = 0; i < list.Count; i++)
            {
                Console.Write(list[i].CardType.ToString() + list[i].CardStr + " ");
            }
            Console.Write(">");
            for (int i = 0; i < list2.Count; i++)
            {
                Console.Write(list2[i].CardType.ToString() + list2[i].CardStr + " ");
            }
            Console.WriteLine(bg.CompareToOther(bg2));
        }

        /// <summary>
        /// 炸弹带两单牌不良判断
        /// </summary>
        static void BomPlaneWithNothingGroupTest()
        {
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            // Four 9s and four 8s against four a and four k: two four-of-a-kinds per side with no
            // other cards, eight cards each.
            list.Add(new Card(3, "9"));
            list.Add(new Card(4, "9"));
            list.Add(new Card(1, "9"));
            list.Add(new Card(2, "9"));
            list.Add(new Card(3, "8"));
            list.Add(new Card(4, "8"));
            list.Add(new Card(1, "8"));
            list.Add(new Card(2, "8"));
            list2.Add(new Card(3, "a"));
            list2.Add(new Card(4, "a"));
            list2.Add(new Card(1, "a"));
            list2.Add(new Card(2, "a"));
            list2.Add(new Card(3, "k"));
            list2.Add(new Card(4, "k"));
            list2.Add(new Card(1, "k"));
            list2.Add(new Card(2, "k"));

            BaseCardGroup bg = new BomPlaneWithNothingGroup(list);
            BaseCardGroup bg2 = new BomPlaneWithNothingGroup(list2);
            Console.WriteLine(bg.IsValid());
            Console.WriteLine(bg2.IsValid());
            for (int i = 0; i < list.Count; i++)
            {
                Console.Write(list[i].CardType.ToString() + list[i].CardStr + " ");
            }
            Console.Write(">");
            for (int i = 0; i < list2.Count; i++)
            {
                Console.Write(list2[i].CardType.ToString() + list2[i].CardStr + " ");
            }
            Console.WriteLine(bg.CompareToOther(bg2));
        }


        /// <summary>
        /// 炸弹带两单牌良判断
        /// </summary>
        static void BomPlaneWithSingleGroupTest()
        {
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            // Four 9s and four 8s plus singles 7, 10, 5 and 6 make twelve cards.
            list.Add(new Card(3, "9"));
            list.Add(new Card(4, "9"));
            list.Add(new Card(1, "9"));
            list.Add(new Card(2, "9"));
            list.Add(new Card(3, "8"));
            list.Add(new Card(4, "8"));
            list.Add(new Card(1, "8"));
            list.Add(new Card(2, "8"));
            list.Add(new Card(1, "7"));
            list.Add(new Card(2, "10"));
            list.Add(new Card(1, "5"));
            list.Add(new Card(2, "6"));

            // Four a, four k and singles 2, 3, j and 5, also twelve cards.
            list2.Add(new Card(3, "a"));
            list2.Add(new Card(4, "a"));
            list2.Add(new Card(1, "a"));
            list2.Add(new Card(2, "a"));
            list2.Add(new Card(3, "k"));
            list2.Add(new Card(4, "k"));
            list2.Add(new Card(1, "k"));
            list2.Add(new Card(2, "k"));
            list2.Add(new Card(1, "2"));
            list2.Add(new Card(2, "3"));
            list2.Add(new Card(1, "j"));
            list2.Add(new Card(2, "5"));


            BaseCardGroup bg = new BomPlaneWithSingleGroup(list);
            BaseCardGroup bg2 = new BomPlaneWithSingleGroup(list2);
            Console.WriteLine(bg.IsValid());
            Console.WriteLine(bg2.IsValid());
            for (int i = 0; i < list.Count; i++)
            {
                Console.Write(list[i].CardType.ToString() + list[i].CardStr + " ");
            }
            Console.Write(">");
            for (int i = 0; i < list2.Count; i++)
            {
                Console.Write(list2[i].CardType.ToString() + list2[i].CardStr + " ");
            }
            Console.WriteLine(bg.CompareToOther(bg2));

        }
        /// <summary>
        /// 炸弹带两对牌测试
        /// </summary>
        static void BomPlaneWithDoubleGroupTest()
        {
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            // Sixteen cards: four 9s, four 8s and pairs of 10, 5, j and q.
            list.Add(new Card(3, "9"));
            list.Add(new Card(4, "9"));
            list.Add(new Card(1, "9"));
            list.Add(new Card(2, "9"));
            list.Add(new Card(3, "8"));
            list.Add(new Card(4, "8"));
            list.Add(new Card(1, "8"));
            list.Add(new Card(2, "8"));
            list.Add(new Card(1, "10"));
            list.Add(new Card(2, "10"));
            list.Add(new Card(1, "5"));
            list.Add(new Card(2, "5"));
            list.Add(new Card(1, "j"));
            list.Add(new Card(2, "j"));
            list.Add(new Card(1, "q"));
            list.Add(new Card(2, "q"));

            // Four a, four k and pairs of 2, 3, q and 6; both sides hold a q pair.
            list2.Add(new Card(3, "a"));
            list2.Add(new Card(4, "a"));
            list2.Add(new Card(1, "a"));
            list2.Add(new Card(2, "a"));
            list2.Add(new Card(3, "k"));
            list2.Add(new Card(4, "k"));
            list2.Add(new Card(1, "k"));
            list2.Add(new Card(2, "k"));
            list2.Add(new Card(1, "2"));
            list2.Add(new Card(2, "2"));
            list2.Add(new Card(1, "3"));
            list2.Add(new Card(2, "3"));
            list2.Add(new Card(1, "q"));
            list2.Add(new Card(2, "q"));
            list2.Add(new Card(1, "6"));
            list2.Add(new Card(2, "6"));


            BaseCardGroup bg = new BomPlaneWithDoubleGroup(list);
            BaseCardGroup bg2 = new BomPlaneWithDoubleGroup(list2);
            Console.WriteLine(bg.IsValid());
            Console.WriteLine(bg2.IsValid());
            for (int i = 0; i < list.Count; i++)
            {
                Console.Write(list[i].CardType.ToString() + list[i].CardStr + " ");
            }
            Console.Write(">");
            for (int i = 0; i < list2.Count; i++)
            {
                Console.Write(list2[i].CardType.ToString() + list2[i].CardStr + " ");
            }
            Console.WriteLine(bg.CompareToOther(bg2));
        }


        /// <summary>
        /// 炸弹带两对牌与炸弹比较测试
        /// </summary>
        static void PlaneAndBomGroupTest()
        {
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            list.Add(new Card(3, "9"));
            list.Add(new Card(4, "9"));
            list.Add(new Card(1, "9"));
            list.Add(new Card(2, "9"));
            list.Add(new Card(3, "8"));
            list.Add(new Card(4, "8"));
            list.Add(new Card(1, "8"));
            list.Add(new Card(2, "8"));
            list.Add(new Card(1, "10"));
            list.Add(new Card(2, "10"));
            list.Add(new Card(1, "5"));
            list.Add(new Card(2, "5"));
            list.Add(new Card(1, "j"));
            list.Add(new Card(2, "j"));
            list.Add(new Card(1, "q"));
            list.Add(new Card(2, "q"));

            // A plain four of a kind of "2", four cards with types 3, 4, 1 and 2.
            list2.Add(new Card(3, "2"));
            list2.Add(new Card(4, "2"));
            list2.Add(new Card(1, "2"));
            list2.Add(new Card(2, "2"));



            // The two sides are built from different group classes, so this check pits a
            // sixteen-card group against a four-card one.
            BaseCardGroup bg = new BomPlaneWithDoubleGroup(list);
            BaseCardGroup bg2 = new BomGroup(list2);
            Console.WriteLine(bg.IsValid());
            Console.WriteLine(bg2.IsValid());
            for (int i = 0; i < list.Count; i++)
            {
                Console.Write(list[i].CardType.ToString() + list[i].CardStr + " ");
            }
            Console.Write(">");
            for (int i = 0; i < list2.Count; i++)
            {
                Console.Write(list2[i].CardType.ToString() + list2[i].CardStr + " ");
            }
            // IsBiggerThanOther is called in both directions, so the two printed results show each
            // side's answer to a cross-class comparison, where the earlier checks used
            // CompareToOther between groups of one class.
            Console.WriteLine(bg.IsBiggerThanOther(bg2));
            Console.WriteLine(bg2.IsBiggerThanOther(bg));
        }

        static void CardGroupFactoryTest()
        {
            //三带二
            CardGroupFactory  bgf = CardGroupFactory.CreateInstance();
            // Both type arguments name the same class, so the factory builds two groups from the
            // same cards as ThreeWithDoubleGroupTest.
            Type bgType1 = typeof(ThreeWithTowGroup);
            Type bgType2 = typeof(ThreeWithTowGroup);
          
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();
            
            list.Add(new Card(2, "j"));
            list.Add(new Card(3, "j"));
            list.Add(new Card(4, "j"));
            list.Add(new Card(4, "a"));
            list.Add(new Card(2, "a"));
            list2.Add(new Card(3, "10"));
            list2.Add(new Card(1, "10"));
            list2.Add(new Card(2, "10"));
            list2.Add(new Card(1, "q"));
            list2.Add(new Card(2, "q"));

            // The factory is handed the Type object and the card list; the result is typed as
            // BaseCardGroup.
            BaseCardGroup bg1 = bgf.CreateByCardType(bgType1, list);
            BaseCardGroup bg2 = bgf.CreateByCardType(bgType2, list2);
            // Prints the runtime type, so the output shows which class the factory actually
            // returned.
            Console.WriteLine(bg1.GetType().ToString());
            Console.WriteLine(bg1.IsValid());
            Console.WriteLine(bg2.IsValid());
            // The prefix text reads bg>bg2, and the bool is appended to it directly with no space.
            Console.WriteLine("bg>bg2" + bg1.IsBiggerThanOther(bg2).ToString());
            
        }

        static void CardGroupFactoryTest2()
        {
            //三带二
            List<Card> list = new List<Card>();
            List<Card> list2 = new List<Card>();

            // The cards are j, q, j, a, a: two j, one q and two a, which hold no triple. The
            // output shows what CreateByList yields for a hand that lacks the three-of-a-kind a
            // three-with-two group needs.
            list.Add(new Card(2, "j"));
            list.Add(new Card(3, "q"));
            list.Add(new Card(4, "j"));
            list.Add(new Card(4, "a"));
            list.Add(new Card(2, "a"));
            CardGroupFactory bgf = CardGroupFactory.CreateInstance();
            BaseCardGroup bg1 = bgf.CreateByList(list);
            // The type name is written only for a non-null result; otherwise this check prints
            // nothing.
            if (bg1 !=null)
            {
                Console.WriteLine(bg1.GetType().ToString());
            }
          

        }

        /// <summary>
        /// 一局游戏测试（自己随机出牌，左右两个机器人）
        /// </summary>
        static void GameManageTest()
        {
            // Play is called once, before the bidding loop starts.
            GameManage gm = new GameManage();
            gm.Play();
            // Starting at -1 makes the loop run at least once. The self bid comes from
            // Random.Next(0, 4), which yields 0 to 3, and the loop repeats while the highest bid
            // is below 1.
            int maxScore = -1;
            while (maxScore < 1)
            {
                // The three players are set again on every pass, so a round in which every bid is
                // 0 repeats these calls and reprints listThree.
                BasePlayer self = gm.SetSelfPalyer();
                RobotPlayer left = (RobotPlayer)gm.SetLeftPalyer();
                RobotPlayer right = (RobotPlayer)gm.SetRightPlayer();
                Console.Write("底牌:");
                for (int i = 0; i < gm.listThree.Count; i++)
                {
                    Console.Write(gm.listThree[i].CardType.ToString() + gm.listThree[i].CardStr + " ");
                }
                Console.WriteLine();
                // Bids run self, then left, then right, and each robot's RandomScore receives the
                // highest bid so far. For example, if self's call returns 1, left's 3 and right's
                // 0, maxScore ends at 3 and the loop exits.
                maxScore = self.SendScore(new Random().Next(0, 4));
                maxScore = Math.Max(maxScore, left.SendScore(left.RandomScore(maxScore)));
                maxScore = Math.Max(maxScore, right.SendScore(right.RandomScore(maxScore)));
                // IntCatchScore is printed for all three players in seat order: self, left, right.
                Console.WriteLine("叫分:" + self.IntCatchScore + " " + left.IntCatchScore + " " + right.IntCatchScore);
                // DealLandlard runs on every pass, including a pass whose top bid stays at 0 and
                // so repeats the loop.
                gm.DealLandlard();
            }
            // Once bidding ends, IndexCurrentPlayerIndex and the current player's type name are
            // printed as the landlord.
            Console.WriteLine("地主:" + gm.IndexCurrentPlayerIndex + " " + gm.ReturnCurrentPalyer().GetPlayerTyepName());

            bool isLandlordWin;
            // IsGameEnd reports the winning side through the out flag, which is read only after
            // the loop exits.
            while (!gm.IsGameEnd(out isLandlordWin))
            {
                BasePlayer p = gm.ReturnCurrentPalyer();
                // Robots play through PlayCard with the current table group and a null second
                // argument, while the self player plays through RandomSendCard against the same
                // current group.
                BaseCardGroup g = p is RobotPlayer ? p.PlayCard(gm.GetCardGroup(), null) : p.RandomSendCard(gm.GetCardGroup());
                Console.Write(gm.IndexCurrentPlayerIndex + p.GetPlayerTyepName() + ":");
                // A non-null group is a play. Its cards are printed, it is stored with
                // SetCurrentGroup, and then SetFirstSendPlayerIndex is called.
                if (g != null)
                {
                    for (int i = 0; i < g.ListCards.Count; i++)
                    {
                        Console.Write(g.ListCards[i].CardType.ToString() + g.ListCards[i].CardStr + " ");
                    }
                    gm.SetCurrentGroup(g);
                    gm.SetFirstSendPlayerIndex();
                }
                else
                {
                    // A null group is a pass. SetOneTurnSendTimes runs first, then DealJiaoFeng,
                    // which receives the null group.
                    Console.Write("不出 ");
                    gm.SetOneTurnSendTimes();
                    gm.DealJiaoFeng(g);
                }
                // Shows how many cards the player who just acted still holds in LstCards.
                Console.WriteLine("剩" + p.LstCards.Count);
                // SetSendCardIndex runs after either branch, before the next IsGameEnd check and
                // the next ReturnCurrentPalyer call.
                gm.SetSendCardIndex();
            }
            // The out flag chooses between the landlord-wins text and the peasants-win text.
            Console.WriteLine(isLandlordWin ? "地主赢" : "贫农赢");
        }
    }
}
