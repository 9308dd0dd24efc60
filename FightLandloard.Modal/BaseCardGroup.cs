/*
 * Represents a single-card play and carries the comparison rules every group type inherits. The
 * list constructor sorts the cards and takes cardNum from the lowest card, and IsValid accepts
 * exactly one card. IsBiggerThanOther decides whether one play beats the one on the table: a
 * BomGroup can only be beaten by another BomGroup, and a non-bomb never beats a group of a
 * different runtime type. Otherwise the virtual CompareToOther decides, and most group types
 * override it.
 */
using System;
using System.Collections.Generic;

namespace FightLandloard.Modal
{
    /// <summary>
    /// 牌组类型基类（牌组可能情况1种或1种以上）
    /// </summary>
    public class BaseCardGroup : IComparable<BaseCardGroup>
    {
        /// <summary>
        /// 单牌（也是牌组类型中最小的牌型 单牌）（单牌的比较大小比较重要）
        /// </summary>
        public Card SingleCard { get; private set; }
        /// <summary>
        /// 每个牌点之间的大小区别与花色无关，牌型也有枚举，每个牌型中最大的牌与牌型的大小排序数是统一的
        /// 牌型分类主要根据牌型之间不能比较为前提，比如单牌，对牌，王炸可以比较为一组， 四个牌型相同的炸可
        /// 比较为另一组（cardNum就是这里的牌点）
        /// 这里为了简单，cardNum直接对应card的Num
        /// </summary>
        public int cardNum { get; private set; }
        /// <summary>
        /// 这种牌型的牌组
        /// </summary>
        public List<Card> ListCards { get; set; }

        private List<BaseCardGroup> listGroupCards;
        /// <summary>
        /// 这种牌型的长度
        /// </summary>
        public int CardLen { get; private set; }

        /// <summary>
        /// 默认是单牌构造
        /// </summary>
        /// <param name="list"></param>
        public BaseCardGroup(List<Card> list)
        {
            // ListCards keeps the caller's list object, so the Sort below reorders the caller's
            // list too; an empty list fails at list[0].
            ListCards = list;
            ListCards.Sort();
            // After sorting, index 0 is the lowest card, so cardNum is the group's lowest value,
            // e.g. 7,7,7,9,9 gives 7.
            cardNum = list[0].CardNum;
            SingleCard = list[0];
            CardLen = list.Count;
        }

        public BaseCardGroup(Card c)
        {
            SingleCard = c;
            cardNum = c.CardNum;
            ListCards = new List<Card>() { c };
            CardLen = 1;
        }

        /// <summary>
        /// 比较大小，子类重写以进行各自牌型的比较
        /// </summary>
        /// <param name="oneC"></param>
        /// <returns></returns>
        public virtual bool CompareToOther(BaseCardGroup oneC)
        {
            // The test is strictly greater, so an equal cardNum never beats: a 5 cannot be played
            // over a 5.
            return this.cardNum > oneC.cardNum;
        }

        public bool IsEqual(BaseCardGroup oneC)
        {
            return this.cardNum == oneC.cardNum;
        }

        public bool IsEqual(Card oneC)
        {
            return this.cardNum == oneC.CardNum;
        }

        /// <summary>
        /// 牌类型判断（相对牌型分类，或者道具判断而言，需和牌型分类工厂类转换）
        /// 条件可以根据具体功能细说为单牌为合理，不考虑牌长度
        /// </summary>
        /// <returns></returns>
        public virtual bool IsValid()
        {//不放在构造函数里面，使用者比较灵活放在构造函数里面，出错就是null或者实例化出错，检测不出原因。
            if (ListCards != null && ListCards.Count == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 比较牌是否比另一组牌大
        /// 对方是炸弹时只有炸弹才能比较，否则调用CompareToOther(BaseCardGroup oneC)
        /// </summary>
        /// <param name="oneC"></param>
        /// <returns></returns>
        public bool IsBiggerThanOther(BaseCardGroup oneC)
        {

            // A BomGroup on the table can only be answered by another BomGroup. If neither side is
            // a bomb, the runtime types must match exactly, so a pair never answers a single.
            BomGroup otherBoom = oneC as BomGroup;
            BomGroup selfBoom = this as BomGroup;
            if (otherBoom != null)
            {
                if (selfBoom == null) return false;
                return selfBoom.CompareToOther(otherBoom);
            }
            else if (selfBoom == null && oneC != null && oneC.GetType() != GetType())
            {
                return false;
            }
            else
            {
                return CompareToOther(oneC);
            }
        }

        /// <summary>
        /// IComparable的实现，牌组和牌组的比较
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(BaseCardGroup obj)
        {
            if (this.cardNum == obj.cardNum)
            {
                return 0;
            }

            return this.cardNum - obj.cardNum;

        }
    }
}
