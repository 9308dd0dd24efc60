/*
 * Classifies a hand of cards into the group type it forms. CreateByList sorts the caller's list in
 * place and dispatches on its count: fixed types for 1 to 4 and 7 cards, short candidate lists for
 * 5 and 6, and the full type list for 8 or more. In the list cases the first type whose IsValid
 * passes is returned, so list order settles overlaps. Types are built by reflection with the list
 * as the constructor argument, and CreateInstance hands out one shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FightLandloard.Modal
{
    /// <summary>
    /// 牌型归类工厂类，给出一手牌返回牌型具体分类
    /// </summary>
    public class CardGroupFactory
    {
        static CardGroupFactory cfInstance = null;
        static List<Type> LstAllCardTypes;
        static List<Type> LstCardTypeWhenNumEqu5;
        static List<Type> LstCardTypeWhenNumEqu6;

        CardGroupFactory()
        {
        }

        static CardGroupFactory()
        {
            // Order matters for 8 or more cards. BaseCardGroup and DoubleCardsGroup come first but
            // fail on such counts, and when two types both match, the earlier one wins.
            LstAllCardTypes = new List<Type>()
            {
                typeof(BaseCardGroup), typeof(DoubleCardsGroup),typeof(DoubleSeqGroup),typeof(ThreeCardGroup),
                typeof(ThreeWithOneGroup),typeof(ThreeWithTowGroup),typeof(PlaneWithNothingGroup),typeof(PlaneWithSingleGroup),
                 typeof(PlaneWithDoubleGroup),typeof(SingleSeqGroup),typeof(BomGroup),
                typeof(FourWithSingleGroup),typeof(FourWithDoubleGroup),typeof(BomPlaneWithNothingGroup),
                typeof(BomPlaneWithSingleGroup),typeof(BomPlaneWithDoubleGroup)
            };
            LstCardTypeWhenNumEqu5 = new List<Type>() { typeof(SingleSeqGroup), typeof(ThreeWithTowGroup) };
            LstCardTypeWhenNumEqu6 = new List<Type>() { typeof(SingleSeqGroup), typeof(DoubleSeqGroup), typeof(FourWithSingleGroup), typeof(PlaneWithNothingGroup) };
        }

        public static CardGroupFactory CreateInstance()
        {
            if (cfInstance == null)
            {
                cfInstance = new CardGroupFactory();
            }
            return cfInstance;
        }

        public BaseCardGroup CreateByList(List<Card> list)
        {
            if (list == null || list.Count == 0) return null;
            list.Sort();
            int num = list.Count;

            if (num > 0 && num < 8)
            {
                switch (num)
                {
                    case 1:
                        return new BaseCardGroup(list); //单牌
                    case 2: //1.对牌，2.王炸
                        // For a joker paired with a card of another type, the other card sorts
                        // first, so the pair goes to DoubleCardsGroup and fails there. The
                        // BomGroup branch is returned without running IsValid.
                        if (list[0].CardType != 5) return ValidOrNull(new DoubleCardsGroup(list)); else return new BomGroup(list);
                    case 3: return ValidOrNull(new ThreeCardGroup(list));//3不带
                    case 4:
                        // Equal first and last cards after sorting mean all four match, and that
                        // bomb is returned without IsValid. Otherwise three-with-one is tried.
                        if (list[0].CardNum != list[3].CardNum) return ValidOrNull(new ThreeWithOneGroup(list)); else return new BomGroup(list);//判断4炸 3带1
                    case 5://判断单顺或 3带对
                        return CreateByType(LstCardTypeWhenNumEqu5, list);

                    case 6://判断单顺  单顺有可能是单顺也有可能是双顺
                        return CreateByType(LstCardTypeWhenNumEqu6, list);
                    default: //7张的按单顺处理

                        // Seven cards are only tried as a straight.
                        return ValidOrNull(new SingleSeqGroup(list));
                }
            }
            else  //8张及以上牌型  
            {
                return CreateByType(LstAllCardTypes, list);
            }

        }

        private BaseCardGroup CreateByType(List<Type> listTyps, List<Card> list)
        {
            foreach (Type type in listTyps)
            {
                BaseCardGroup bc = CreateByType(type, list);
                // Each candidate is constructed, which sorts and reads the list, before its
                // IsValid runs. The method returns null if none passes.
                if (bc.IsValid()) return bc;
            }
            return null;

        }

        /// <summary>
        /// 牌组有效时返回牌组，否则返回null
        /// </summary>
        /// <param name="bc"></param>
        /// <returns></returns>
        private BaseCardGroup ValidOrNull(BaseCardGroup bc)
        {
            return bc.IsValid() ? bc : null;
        }

        private BaseCardGroup CreateByType(Type t, List<Card> list)
        {
            // The type needs a public constructor taking List<Card>, or Activator throws.
            return (BaseCardGroup)Activator.CreateInstance(t, list);
        }

        public BaseCardGroup CreateByCardType(Type t, List<Card> list)
        {
            if (LstAllCardTypes.Contains(t))
            {
                // Returns the group without running IsValid.
                return CreateByType(t, list);
            }
            return null;
        }

    }

}
