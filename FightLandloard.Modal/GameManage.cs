/*
 * Runs a game for three seats. It builds a 54-card deck, shuffles it, deals 17 cards to each seat
 * and keeps the last three as bottom cards, then picks the landlord from the seats' call scores.
 * Play must run first: CreateCards, ShuffleCards, DealCard and ShufflePalyer go in that order,
 * because each step reads what the previous one left in Cards or GamePlayer. DealLandlard then
 * needs all three seats filled. During play the class tracks whose turn it is, the group on the
 * table and a per-round counter, and IsGameEnd reports when a seat has emptied its hand.
 */
using System.Collections.Generic;

namespace FightLandloard.Modal
{
    /// <summary>
    /// 游戏管理的类
    /// </summary>
    public class GameManage
    {

        public BasePlayer[] GamePlayer { get; private set; }


        List<Card> Cards;

        /// <summary>
        /// The three cards left over after dealing, which go to the landlord.
        /// </summary>
        public List<Card> listThree { get; private set; }

        //p牌中的4种花色
        string[] arr;

        public int StartTurnIndex;


        System.Type CurrentCardGroupType;

        public int IntCallIndex { get; private set; }
        public int IndexCurrentPlayerIndex { get; set; }
        public BaseCardGroup CurrentCardGroup { get; set; }

        public int OneTurnSendTimes = 0;




        #region 构造
        public GameManage()
        {
            GamePlayer = new BasePlayer[3];
            arr = new string[] { "j", "q", "k", "a" };
            Cards = new List<Card>();
            CurrentCardGroupType = typeof(BaseCardGroup);
            IntCallIndex = 0;
        }
        #endregion


        #region 创建牌组
        void CreateCards()
        {

            Cards.Clear();

            // Suits 1 to 4 each get ranks 2 to 10 plus the four letter ranks, 13 cards per suit,
            // and two suit-5 cards bring the total to 54. ShuffleCards and DealCard index up to 53
            // and depend on exactly this count.
            for (int i = 1; i < 5; i++)
            {
                for (int j = 2; j < 11; j++)
                {
                    Cards.Add(new Card(i, j.ToString()));
                }
                for (int j = 0; j < arr.Length; j++)
                {
                    Cards.Add(new Card(i, arr[j]));
                }
            }
            Cards.Add(new Card(5, "1"));
            Cards.Add(new Card(5, "3"));
        }
        #endregion


        #region 洗牌

        /// <summary>
        /// 洗牌
        /// </summary>
        /// <returns></returns>
        public List<Card> ShuffleCards()
        {
            int a;
            Card t;
            int index = Cards.Count - 1;
            System.Random ran = new System.Random();
            // Fisher-Yates shuffle: each position, from the end downward, swaps with a random
            // position at or before it, so any card can end up anywhere.
            while (index >= 0)
            {
                a = ran.Next(0, index + 1);
                t = Cards[a];
                Cards[a] = Cards[index];
                Cards[index] = t;
                index--;
            }
            listThree = new List<Card>();
            // Cards 51 to 53 are never dealt, because DealCard only uses 0 to 50.
            listThree.Add(Cards[51]);
            listThree.Add(Cards[52]);
            listThree.Add(Cards[53]);
            listThree.Sort();
            return Cards;
        }
        #endregion


        #region 发牌
        /// <summary>
        ///  发牌\
        /// 分别给3个角色发牌
        /// </summary>

        public void DealCard()
        {
            for (int i = 0; i < GamePlayer.Length; i++)
            {
                List<Card> list = new List<Card>();
                // Seat i gets cards 17i to 17i + 16, and every seat starts as PoorFarmer until
                // DealLandlard runs.
                for (int j = 17 * i; j < 17 * (i + 1); j++)
                {
                    list.Add(Cards[j]);
                }

                list.Sort();
                GamePlayer[i] = new BasePlayer(list, EnumPlayerType.PoorFarmer);
            }

        }
        #endregion
        #region 洗角色

        /// <summary>
        /// 洗牌
        /// </summary>
        /// <returns></returns>
        public void ShufflePalyer()
        {

            int a;
            BasePlayer t;

            System.Random ran = new System.Random();
            //进行10次洗牌
            for (int j = 0; j < 10; j++)
            {
                // Ten random swaps of two seats; a and index can be equal, in which case that swap
                // does nothing.
                a = ran.Next(0, 3);
                int index = ran.Next(0, 3);
                t = GamePlayer[index];
                GamePlayer[index] = GamePlayer[a];
                GamePlayer[a] = t;
            }
        }
        #endregion


        #region 产生地主
        public void DealLandlard()
        {
            if (GamePlayer[0] == null || GamePlayer[1] == null || GamePlayer[2] == null) return;

            int[] arr = new int[3];

            // j % 3 wraps the starting index, so all three seats are read whatever IntCallIndex
            // is.
            for (int j = IntCallIndex; j < IntCallIndex + 3; j++)
            {
                arr[j % 3] = GamePlayer[j % 3].IntCatchScore;
            }

            int maxScore = 0;

            int maxindex = -1;

            for (int i = 0; i < arr.Length; i++)
            {
                // The strict greater-than keeps the first seat on a tie, so scores 2, 3, 3 pick
                // seat 1.
                if (arr[i] > maxScore)
                {
                    maxScore = arr[i];
                    maxindex = i;
                }
            }
            // If no seat called above zero, the deck is rebuilt and redealt instead of a landlord
            // being chosen.
            if (maxScore == 0)
            {
                Play();
            }
            else
            {
                GamePlayer[maxindex].SetLandlord(listThree);
            }


            IntCallIndex = (IntCallIndex + 1) % 3;

            IndexCurrentPlayerIndex = maxindex;

            StartTurnIndex = IndexCurrentPlayerIndex;

            IntCallIndex = 0;
        }
        #endregion

        #region 与角色相关
        public BasePlayer SetSelfPalyer()
        {
            return GamePlayer[0];
        }
        public BasePlayer SetLeftPalyer()
        {
            // Seats 1 and 2 are replaced by robot players built from the same hand and role, so
            // this must be called after the seats are dealt.
            GamePlayer[1] = new RobotPlayer(GamePlayer[1]);
            return GamePlayer[1];
        }
        public BasePlayer SetRightPlayer()
        {
            GamePlayer[2] = new RobotPlayer(GamePlayer[2]);
            return GamePlayer[2];
        }
        public BasePlayer ReturnCurrentPalyer()
        {
            return GamePlayer[IndexCurrentPlayerIndex];
        }
        #endregion

        public void Play()
        {
            CreateCards();
            ShuffleCards();
            DealCard();
            ShufflePalyer();
        }


        #region 出牌
        /// <summary>
        /// 循环序号
        /// </summary>
        public void SetSendCardIndex()
        {
            // Moves the turn on in the order 0, 1, 2, 0.
            IndexCurrentPlayerIndex = (IndexCurrentPlayerIndex + 1) % 3;
        }
        /// <summary>
        /// 记录当前的牌组
        /// </summary>
        /// <param name="g"></param>
        public void SetCurrentGroup(BaseCardGroup g)
        {
            // A null group, such as a pass, leaves the previous group on the table.
            if (g != null)
            {
                CurrentCardGroupType = g.GetType();
                CurrentCardGroup = g;
            }
        }
        /// <summary>
        /// 获取当前牌组
        /// </summary>
        /// <returns></returns>
        public BaseCardGroup GetCardGroup()
        {
            return CurrentCardGroup;
        }


        public void ClearGroup()
        {
            CurrentCardGroup = null;
            CurrentCardGroupType = null;
        }

        public void SetOneTurnSendTimes()
        {
            OneTurnSendTimes++;
        }

        public void SetFirstSendPlayerIndex()
        {
            StartTurnIndex = IndexCurrentPlayerIndex;
            OneTurnSendTimes = 0;
        }

        /// <summary>
        /// Only a pass (null group) can end a round. Once the counter raised by SetOneTurnSendTimes
        /// has reached 2, it is reset and the table is cleared, so the next player may lead with
        /// any group.
        /// </summary>
        public void DealJiaoFeng(BaseCardGroup g)
        {
            if (g != null)
            {
                return;
            }
            else
            {
                if (OneTurnSendTimes == 2)
                {
                    OneTurnSendTimes = 0;
                    ClearGroup();
                }
            }
        }
        #endregion


        #region 游戏结束
        public bool IsGameEnd(out bool isLandlordWin)
        {
            isLandlordWin = false;
            // The first seat found with an empty hand ends the game, and the landlord wins only if
            // that seat is the landlord.
            for (int i = 0; i < GamePlayer.Length; i++)
            {
                BasePlayer current = GamePlayer[i];

                if (current.IsNoCard())
                {
                    if (current.PlayerType == EnumPlayerType.Landlord) isLandlordWin = true;
                    else
                    {
                        isLandlordWin = false;
                    }
                    return true;
                }
            }
            return false;
        }
        #endregion


        public void Inital()
        {
            ClearGroup();
            IndexCurrentPlayerIndex = 0;
            IntCallIndex = 0;
            StartTurnIndex = 0;
        }
    }
}
