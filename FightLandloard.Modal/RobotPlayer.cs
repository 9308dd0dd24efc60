/*
 * A computer-controlled player that bids a random score and only ever plays a single card, passing
 * in every other case.
 */
using System.Collections.Generic;

namespace FightLandloard.Modal
{
    public class RobotPlayer : BasePlayer
    {
        System.Random rd;

        public RobotPlayer(List<Card> list, EnumPlayerType pType) : base(list, pType)
        {
            rd = new System.Random();
        }

        public RobotPlayer(BasePlayer p) : base(p.LstCards, p.PlayerType)
        {
            rd = new System.Random();
        }


        /// <summary>
        /// maxScore is the highest bid so far, or -1 if there is none. No bid gives 0 to 2 and 3
        /// gives 0; otherwise the result is a random value from maxScore + 1 up to 2, so 1 always
        /// gives 2. For 2, Random.Next(3, 3) returns 3.
        /// </summary>
        public int RandomScore(int maxScore)
        {
            if (maxScore == -1)
            {
                return rd.Next(0, 3);
            }
            else if (maxScore == 3)
            {
                return 0;
            }
            else
            {
                return rd.Next((maxScore + 1), 3);
            }
        }

        /// <summary>
        /// 出牌
        /// </summary>
        /// <param name="g">获取上一个角色的牌组</param>
        /// <param name="list">出牌  如果为null则不出牌</param>
        /// <returns></returns>
        /// 

        public override BaseCardGroup PlayCard(BaseCardGroup g, List<Card> list)
        {
            // The incoming list is ignored; the chosen card is collected here and passed to
            // base.PlayCard.
            list = new List<Card>();
            // When leading a round, the robot plays the first card in its hand.
            if (g == null)
            {
                list.Add(LstCards[0]);
                return base.PlayCard(g, list);
            }
            else
            {
                System.Type t = g.GetType();

                // It answers only an exact BaseCardGroup, playing the first hand card whose
                // CardNum beats it. Any other group type, or a hand with no beating card, returns
                // null as a pass.
                if (t == typeof(BaseCardGroup))
                {
                    for (int i = 0; i < LstCards.Count; i++)
                    {
                        if (LstCards[i].CardNum > g.cardNum)
                        {
                            list.Add(LstCards[i]);
                            return base.PlayCard(g, list);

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
    }
}
