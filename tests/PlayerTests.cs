/*
 * These tests check how a player plays cards: against the table group, taking played cards out of
 * the hand, passing, robot choices, and bidding. Take picks cards by position in the player's
 * current hand. Because each successful play shrinks the hand, later positions refer to the hand
 * as it stands after earlier plays.
 */
using System.Collections.Generic;
using FightLandloard.Modal;
using Xunit;

namespace FightLandloard.Tests
{
    public class PlayerTests
    {
        static List<Card> Take(BasePlayer p, params int[] indexes)
        {
            List<Card> list = new List<Card>();
            foreach (int i in indexes) list.Add(p.LstCards[i]);
            return list;
        }

        [Fact]
        public void PlayCardPlaysHandThatBeatsTableAndTakesItsCards()
        {
            BasePlayer p = new BasePlayer(Hand.Of("3 3 5 7 7 9 9 2"), EnumPlayerType.PoorFarmer);
            // With no table group the selected pair of 3s leads and is removed from the hand. This
            // leaves 5 7 7 9 9 2, which later indexes refer to.
            BaseCardGroup lead = p.PlayCard(null, Take(p, 0, 1));
            Assert.IsType<DoubleCardsGroup>(lead);
            Assert.Equal(6, p.LstCards.Count);
            // A null selection fails to beat the table, and so do positions 1–2 (7 7, lower than 8
            // 8) and 0–5 (5 2, not a pair). Each failure leaves all six cards in the hand.
            Assert.Null(p.PlayCard(Hand.Group("8 8"), null));
            Assert.Null(p.PlayCard(Hand.Group("8 8"), Take(p, 1, 2)));
            Assert.Null(p.PlayCard(Hand.Group("8 8"), Take(p, 0, 5)));
            Assert.Equal(6, p.LstCards.Count);
            Assert.NotNull(p.PlayCard(Hand.Group("8 8"), Take(p, 3, 4)));
            Assert.Equal("5 7 7 2", string.Join(" ", p.LstCards.ConvertAll(c => c.CardStr)));
            // SendCard plays the 2 at position 3 over the single 6. Then positions 1–2 (7 7) fail
            // against 8 8, leaving three cards.
            Assert.NotNull(p.SendCard(Hand.Group("6"), Take(p, 3)));
            Assert.Null(p.SendCard(Hand.Group("8 8"), Take(p, 1, 2)));
            Assert.Equal(3, p.LstCards.Count);
        }

        [Fact]
        public void LeadThatFormsNoKindKeepsTheCards()
        {
            BasePlayer p = new BasePlayer(Hand.Of("3 5 7"), EnumPlayerType.PoorFarmer);
            // A lead whose cards form no kind gives null, and the cards stay in the hand.
            Assert.Null(p.PlayCard(null, Take(p, 0, 1)));
            Assert.Equal(3, p.LstCards.Count);
        }

        [Fact]
        public void SendCardLeadsWhenTableIsNull()
        {
            BasePlayer p = new BasePlayer(Hand.Of("3 5 7"), EnumPlayerType.PoorFarmer);
            Assert.NotNull(p.SendCard(null, Take(p, 1)));
            Assert.Equal(2, p.LstCards.Count);
            // CardNum follows the hand size after the card is removed.
            Assert.Equal(2, p.CardNum);
        }

        [Fact]
        public void RandomSendCardLeadsLowestAndFollowsSingle()
        {
            BasePlayer p = new BasePlayer(Hand.Of("3 5 9"), EnumPlayerType.PoorFarmer);
            // RandomSendCard leads the lowest card (3). Against a single 6 it plays 9, since 5
            // cannot beat 6. It passes against a pair, and one card is left.
            Assert.Equal(3, p.RandomSendCard(null).cardNum);
            Assert.Equal(9, p.RandomSendCard(Hand.Group("6")).cardNum);
            Assert.Null(p.RandomSendCard(Hand.Group("8 8")));
            Assert.Single(p.LstCards);
        }

        [Fact]
        public void BidsAndLandlord()
        {
            BasePlayer p = new BasePlayer(Hand.Of("3 4 5 6 7 8 9 10 j q k a 2 3 4 5 6"), EnumPlayerType.PoorFarmer);
            // A bid of 2 is returned as given. A bid of 4 comes back as 0.
            Assert.Equal(2, p.SendScore(2));
            Assert.Equal(0, p.SendScore(4));
            Assert.Equal("贫农", p.GetPlayerTyepName());
            p.SetLandlord(Hand.Of("X D 7"));
            Assert.Equal(20, p.LstCards.Count);
            // The big joker ends up last, after the 7 that was added with it, so the hand is put
            // in rank order when the three cards join.
            Assert.Equal(53, p.LstCards[19].CardNum);
            Assert.Equal(EnumPlayerType.Landlord, p.PlayerType);
            Assert.Equal("地主", p.GetPlayerTyepName());
            Assert.False(p.IsNoCard());
            Assert.True(new BasePlayer(new List<Card>(), EnumPlayerType.PoorFarmer).IsNoCard());

            RobotPlayer r = new RobotPlayer(p);
            // For this hand the robot bids 2 over a highest bid of 1 and bids 0 over 3. With no
            // bid yet (-1), it returns a value from 0 to 2.
            Assert.InRange(r.RandomScore(-1), 0, 2);
            Assert.Equal(2, r.RandomScore(1));
            Assert.Equal(0, r.RandomScore(3));
        }

        [Fact]
        public void RobotLeadsLowestFollowsSingleElsePasses()
        {
            RobotPlayer r = new RobotPlayer(Hand.Of("3 5 9 9"), EnumPlayerType.PoorFarmer);
            // The robot leads its lowest single, the 3. Over a 6 it follows with 9, since 5 cannot
            // beat 6. It passes when it cannot beat the single 2 and when the table holds a pair,
            // so two cards remain.
            Assert.Equal(3, r.PlayCard(null, null).cardNum);
            Assert.Equal(9, r.PlayCard(Hand.Group("6"), null).cardNum);
            Assert.Null(r.PlayCard(Hand.Group("2"), null));
            Assert.Null(r.PlayCard(Hand.Group("4 4"), null));
            Assert.Equal(2, r.LstCards.Count);
        }
    }
}
