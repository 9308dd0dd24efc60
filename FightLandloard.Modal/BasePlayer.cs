/*
 * Holds one player's hand, role and bid, and turns chosen cards into a play. The shared
 * CardGroupFactory classifies the cards, and the resulting group must beat the group on the table,
 * or the table must be empty. Only then do the cards leave the hand and CardNum is updated.
 * SendCard and PlayCard follow this path, and RandomSendCard picks cards itself and goes through
 * PlayCard. SetLandlord adds the extra cards and switches role, and SendScore records the bid.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace FightLandloard.Modal
{
    /// <summary>
    /// 玩家基类，地主与散户都要继承这个类
    /// </summary>
    public class BasePlayer
    {
        /// <summary>
        /// This is the same list object that was given to the constructor, so removals and
        /// SetLandlord's additions also show in the caller's list.
        /// </summary>
        private List<Card> lstCards;

        public int CardNum { get; private set; }

        public List<Card> LstCards { get { return lstCards; } private set { } }


        public EnumPlayerType PlayerType { get; private set; }//玩家类型，地主或者贫农

        public int IntCatchScore { get; private set; }//当前抢分

        CardGroupFactory cardFactory;

        /// <summary>
        /// 构造玩家
        /// </summary>
        /// <param name="list"></param>
        public BasePlayer(List<Card> list, EnumPlayerType pType)
        {
            IntCatchScore = -1;
            this.lstCards = list;//玩家手里的牌
            this.PlayerType = pType;//玩家角色类型
            cardFactory = CardGroupFactory.CreateInstance();
            // CardNum is a fixed 17 here, whatever the list holds. It becomes the real hand size
            // only after a successful play, and SetLandlord sets it to 20.
            CardNum = 17;
        }
        /// <summary>
        /// 玩家手里删除牌
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private bool RemoveCard(List<Card> list)
        {
            // Every card is checked before any is removed, so a list with one card missing from
            // the hand leaves the hand untouched. Contains matches by reference, since Card does
            // not override Equals, so the Card objects must be the ones held in the hand.
            foreach (Card c in list)
            {
                if (!this.lstCards.Contains(c))
                {
                    return false;
                }
            }
            foreach (Card c in list)
            {
                this.lstCards.Remove(c);
            }
            return true;

        }

        /// <param name="g">当前对战的牌组</param>
        /// <param name="list">玩家之后送出的牌</param>
        /// <returns>送出牌的牌类型</returns> 
        public BaseCardGroup SendCard(BaseCardGroup g, List<Card> list)
        {
            // CreateByList sorts list in place before classifying it.
            BaseCardGroup gNow = cardFactory.CreateByList(list);
            if (gNow != null && (g == null || gNow.IsBiggerThanOther(g)))
            {
                if (RemoveCard(list))
                {
                    this.CardNum = LstCards.Count;
                    return gNow;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 测试用 随机出牌，当参数为null时，自己先出牌，其实玩家出牌也要判断当前自己是先出还是后出，后出的话随机出牌要考虑出牌是否比当前的大。
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        public BaseCardGroup RandomSendCard(BaseCardGroup g)
        {
            List<Card> list = new List<Card>();
            if (g == null)
            {
                // When leading, this plays whatever card is first in the hand list, so the hand
                // must not be empty.
                list.Add(this.LstCards[0]);
                return PlayCard(g, list);
            }
            else
            {
                Type baseCardGroupType = g.GetType();
                // Only a plain single-card group is answered. Any subclass type, such as a pair,
                // makes this return null, which is a pass.
                if (baseCardGroupType == typeof(BaseCardGroup))
                {
                    for (int i = 0; i < this.LstCards.Count; i++)
                    {
                        // Takes the first card in hand order that is above the table card: an
                        // unsorted hand 3,9,5 against a 4 plays 9.
                        if (this.LstCards[i].CardNum > g.cardNum)
                        {
                            list.Add(this.LstCards[i]);
                            return PlayCard(g, list);
                        }
                    }
                    return null;
                }
                else
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// 玩家的出牌方法，玩家在三缺一的情况下有三个选项，1.出牌不压别人2.出牌压住不能出3.不出牌
        /// 在牌局结束的情况下，不会出现第三种情况，第三种情况放在具体的玩家子类里面处理。
        /// </summary>
        /// <param name="g"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public virtual BaseCardGroup PlayCard(BaseCardGroup g, List<Card> list)
        {
            // With no cards chosen and nothing on the table this returns null. A null list with a
            // group on the table goes on to the factory, which returns null for it.
            if (g == null && list == null)
            {
                return null;//没有出牌
            }
            if (g == null)
            {//随机出牌时，g是null，所以判断此时出牌的类型不能用(BaseCardGroup)g.GetType())
                BaseCardGroup gc = cardFactory.CreateByList(list);
                if (gc != null && RemoveCard(list))
                {
                    this.CardNum = LstCards.Count;
                    return gc;
                }
                else
                {
                    return null;
                }
            }
            BaseCardGroup gNow = cardFactory.CreateByList(list);
            if (gNow != null && gNow.IsBiggerThanOther(g))
            {
                if (RemoveCard(list))
                {
                    this.CardNum = LstCards.Count;
                    return gNow;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 竞分
        /// </summary>
        /// <param name="score">分数</param>
        /// <returns></returns>
        public virtual int SendScore(int score)
        {
            // Bids of 0 to 3 are kept and anything else is stored as 0, e.g. SendScore(5) records
            // 0.
            if (score > -1 && score < 4)
            {
                this.IntCatchScore = score;
            }
            else
            {
                this.IntCatchScore = 0;
            }
            return this.IntCatchScore;
        }

        public bool IsNoCard()
        {
            // Uses the real list count, not CardNum.
            return lstCards.Count == 0;
        }

        public void SetLandlord(List<Card> list)
        {
            this.PlayerType = EnumPlayerType.Landlord;
            this.lstCards.AddRange(list);
            this.lstCards.Sort();
            this.CardNum = 20;

        }

        public string GetPlayerTyepName()
        {
            if (PlayerType == EnumPlayerType.Landlord)
            {
                return "地主";
            }
            else
            {
                return "贫农";
            }
        }
    }
}
