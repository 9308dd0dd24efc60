/*
 * These tests drive GameManage through a deal, bidding, choosing the landlord and playing, calling
 * its methods in the order the manager needs. A play records the table group and its leader. A
 * pass counts toward clearing the table. Either way, the turn then advances to the next seat.
 */
using FightLandloard.Modal;
using Xunit;

namespace FightLandloard.Tests
{
    public class GameManageTests
    {
        /// <summary>
        /// The self seat bids the given score first. Each robot then bids through RandomScore with
        /// the highest bid so far, and maxScore keeps that highest bid. For example, if self bids
        /// 1, a robot offered 1 may return 2, and the next robot then sees 2.
        /// </summary>
        static void SeatAndBid(GameManage gm, int selfScore)
        {
            gm.SetSelfPalyer().SendScore(selfScore);
            int maxScore = selfScore;
            foreach (BasePlayer p in new[] { gm.SetLeftPalyer(), gm.SetRightPlayer() })
            {
                maxScore = System.Math.Max(maxScore, p.SendScore(((RobotPlayer)p).RandomScore(maxScore)));
            }
        }

        [Fact]
        public void RoundEndsWithASeatOutOfCards()
        {
            GameManage gm = new GameManage();
            gm.Play();
            // Play deals 54 cards: 17 to each of the three seats and three left aside for the
            // landlord.
            Assert.Equal(3, gm.listThree.Count);
            Assert.All(gm.GamePlayer, p => Assert.Equal(17, p.LstCards.Count));
            SeatAndBid(gm, 1);
            gm.DealLandlard();
            // After DealLandlard the current seat is the landlord, who has taken the three
            // set-aside cards and so holds 20.
            BasePlayer landlord = gm.ReturnCurrentPalyer();
            Assert.Equal(EnumPlayerType.Landlord, landlord.PlayerType);
            Assert.Equal(20, landlord.LstCards.Count);

            bool isLandlordWin;
            // After a play, SetCurrentGroup must come before SetFirstSendPlayerIndex. After a
            // pass, SetOneTurnSendTimes must come before DealJiaoFeng. SetSendCardIndex moves to
            // the next seat in both cases.
            while (!gm.IsGameEnd(out isLandlordWin))
            {
                BasePlayer p = gm.ReturnCurrentPalyer();
                // Robot seats choose their own cards through PlayCard, and the self seat plays
                // automatically through RandomSendCard.
                BaseCardGroup g = p is RobotPlayer ? p.PlayCard(gm.GetCardGroup(), null) : p.RandomSendCard(gm.GetCardGroup());
                if (g != null)
                {
                    gm.SetCurrentGroup(g);
                    gm.SetFirstSendPlayerIndex();
                }
                else
                {
                    gm.SetOneTurnSendTimes();
                    gm.DealJiaoFeng(g);
                }
                gm.SetSendCardIndex();
            }
            // At the end one seat has no cards left, and isLandlordWin is true exactly when that
            // seat is the landlord.
            Assert.Contains(gm.GamePlayer, p => p.IsNoCard() && isLandlordWin == (p == landlord));
        }

        [Fact]
        public void NobodyBidDealsAgain()
        {
            GameManage gm = new GameManage();
            gm.Play();
            BasePlayer[] before = (BasePlayer[])gm.GamePlayer.Clone();
            // When every seat bids 0, DealLandlard deals again. It creates new player objects, and
            // each holds 17 cards.
            foreach (BasePlayer p in gm.GamePlayer) p.SendScore(0);
            gm.DealLandlard();
            Assert.All(gm.GamePlayer, p => Assert.DoesNotContain(p, before));
            Assert.All(gm.GamePlayer, p => Assert.Equal(17, p.LstCards.Count));
        }

        [Fact]
        public void TwoPassesClearTheTable()
        {
            GameManage gm = new GameManage();
            gm.SetCurrentGroup(Hand.Group("9"));
            gm.SetFirstSendPlayerIndex();
            // After one pass the table group stays in place. The second pass clears it, so the
            // next seat leads freely.
            gm.SetOneTurnSendTimes();
            gm.DealJiaoFeng(null);
            Assert.NotNull(gm.GetCardGroup());
            gm.SetOneTurnSendTimes();
            gm.DealJiaoFeng(null);
            Assert.Null(gm.GetCardGroup());
        }
    }
}
