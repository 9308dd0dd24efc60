/*
 * These tests check that the card-group factory and the group classes sort cards into hand kinds,
 * accept or reject them, and rank them. Kind asks the factory for one named type, and Hand.Group
 * lets the factory pick the type from the cards alone. The assertions then call IsValid,
 * CompareToOther to compare two hands of the same kind, and IsBiggerThanOther to compare hands of
 * different kinds, including bombs and the rocket.
 */
using System;
using FightLandloard.Modal;
using Xunit;

namespace FightLandloard.Tests
{
    public class CardGroupTests
    {
        /// <summary>
        /// The factory is expected to return a group object of the requested type even when the
        /// cards do not form that kind, because the theory still calls IsValid on the invalid
        /// column. This means the type is checked with IsType and validity is checked separately
        /// with IsValid.
        /// </summary>
        static BaseCardGroup Kind(Type type, string faces)
        {
            return CardGroupFactory.CreateInstance().CreateByCardType(type, Hand.Of(faces));
        }

        /// <summary>
        /// Each row gives a type, a hand of that kind, a hand that is not that kind, and a higher
        /// hand of the same kind. For example, in the pair row "5 5" is valid, "5 6" is no pair,
        /// and "7 7" must beat "5 5".
        /// </summary>
        [Theory]
        [InlineData(typeof(BaseCardGroup), "9", "9 9", "10")]
        [InlineData(typeof(DoubleCardsGroup), "5 5", "5 6", "7 7")]
        [InlineData(typeof(DoubleSeqGroup), "3 3 4 4 5 5", "3 3 4 4 6 6", "4 4 5 5 6 6")]
        [InlineData(typeof(ThreeCardGroup), "4 4 4", "4 4 5", "6 6 6")]
        [InlineData(typeof(ThreeWithOneGroup), "3 3 3 9", "3 3 9 9", "4 4 4 3")]
        [InlineData(typeof(ThreeWithTowGroup), "3 3 3 9 9", "3 3 3 9 10", "4 4 4 2 2")]
        [InlineData(typeof(SingleSeqGroup), "3 4 5 6 7", "3 4 5 6 8", "4 5 6 7 8")]
        [InlineData(typeof(PlaneWithNothingGroup), "5 5 5 6 6 6", "5 5 5 7 7 7", "8 8 8 9 9 9")]
        [InlineData(typeof(PlaneWithSingleGroup), "5 5 5 6 6 6 3 9", "5 5 5 6 6 3 4 9", "8 8 8 9 9 9 3 4")]
        [InlineData(typeof(PlaneWithDoubleGroup), "5 5 5 6 6 6 3 3 9 9", "5 5 5 6 6 6 3 4 9 9", "8 8 8 9 9 9 3 3 4 4")]
        [InlineData(typeof(BomGroup), "7 7 7 7", "7 7 7 8", "8 8 8 8")]
        [InlineData(typeof(FourWithSingleGroup), "5 5 5 5 3 9", "5 5 5 3 9 9", "6 6 6 6 3 4")]
        [InlineData(typeof(FourWithDoubleGroup), "5 5 5 5 3 3 9 9", "5 5 5 5 3 4 9 9", "6 6 6 6 3 3 4 4")]
        [InlineData(typeof(BomPlaneWithNothingGroup), "5 5 5 5 6 6 6 6", "5 5 5 5 6 6 6 7", "7 7 7 7 8 8 8 8")]
        [InlineData(typeof(BomPlaneWithSingleGroup), "3 4 5 5 5 5 6 6 6 6 9 10", "3 4 5 5 5 5 6 6 6 7 9 10", "3 4 7 7 7 7 8 8 8 8 9 10")]
        [InlineData(typeof(BomPlaneWithDoubleGroup), "3 3 4 4 5 5 5 5 6 6 6 6 9 9 10 10", "3 4 4 4 5 5 5 5 6 6 6 6 9 9 10 10", "3 3 4 4 7 7 7 7 8 8 8 8 9 9 10 10")]
        public void KindIsValidAndComparesToItsOwnKind(Type type, string valid, string invalid, string higher)
        {
            BaseCardGroup low = Kind(type, valid);
            BaseCardGroup high = Kind(type, higher);
            Assert.IsType(type, low);
            Assert.True(low.IsValid());
            Assert.False(Kind(type, invalid).IsValid());
            Assert.True(high.IsValid());
            // The comparison is asserted in both directions, so a CompareToOther that returns true
            // for equal hands or for reversed ranks fails here.
            Assert.True(high.CompareToOther(low));
            Assert.False(low.CompareToOther(high));
        }

        [Fact]
        public void KindIsFoundWhereverItsPartsSitInSortedOrder()
        {
            // The kicker cards sort before or after the main part. In "3 3 5 5 5 5" the two 3s
            // count as the two singles beside the four 5s even though they form a pair, and in the
            // planes the kickers 9 10 j sort after the triples 5–7.
            Assert.IsType<FourWithSingleGroup>(Hand.Group("3 3 5 5 5 5"));
            Assert.IsType<PlaneWithSingleGroup>(Hand.Group("5 5 5 6 6 6 7 7 7 9 10 j"));
            Assert.IsType<PlaneWithDoubleGroup>(Hand.Group("5 5 5 6 6 6 7 7 7 9 9 10 10 j j"));
        }

        [Fact]
        public void BombBeatsOtherKindsAndOnlyBiggerBombBeatsBomb()
        {
            BaseCardGroup pair = Hand.Group("a a");
            BaseCardGroup bomb = Hand.Group("3 3 3 3");
            BaseCardGroup bigBomb = Hand.Group("2 2 2 2");
            BaseCardGroup rocket = Hand.Group("X D");
            // Pairs of the same kind are compared by rank, so the pair of 2s beats the pair of
            // aces.
            Assert.True(Hand.Group("2 2").IsBiggerThanOther(pair));
            Assert.False(pair.IsBiggerThanOther(Hand.Group("2 2")));
            Assert.True(bomb.IsBiggerThanOther(pair));
            Assert.False(pair.IsBiggerThanOther(bomb));
            Assert.True(bigBomb.IsBiggerThanOther(bomb));
            Assert.False(bomb.IsBiggerThanOther(bigBomb));
            // The rocket "X D" is expected to beat even the highest four-of-a-kind.
            Assert.True(rocket.IsBiggerThanOther(bigBomb));
            Assert.False(bigBomb.IsBiggerThanOther(rocket));
        }

        [Fact]
        public void RocketIsBothJokers()
        {
            // A two-card BomGroup is valid only when it holds both jokers. A joker with any other
            // card is not valid.
            Assert.True(new BomGroup(Hand.Of("X D")).IsValid());
            Assert.False(new BomGroup(Hand.Of("3 D")).IsValid());
            Assert.False(new BomGroup(Hand.Of("X 2")).IsValid());
        }

        [Fact]
        public void BomPlaneWithBombTooLateIsNoHand()
        {
            // These twelve-card and sixteen-card hands hold just one four-of-a-kind, which sorts
            // to the end. Neither the bomb-plane types nor the factory accept them, and Hand.Group
            // gives null.
            Assert.False(new BomPlaneWithSingleGroup(Hand.Of("4 4 5 5 5 6 6 6 7 7 7 7")).IsValid());
            Assert.False(new BomPlaneWithDoubleGroup(Hand.Of("3 3 4 4 5 5 6 6 7 7 8 8 9 9 9 9")).IsValid());
            Assert.Null(Hand.Group("4 4 5 5 5 6 6 6 7 7 7 7"));
            Assert.Null(Hand.Group("3 4 4 5 6 7 7 8 8 9 j q k k k k"));
        }

        [Fact]
        public void IsValidAnswersTheSameWhenAskedAgain()
        {
            // IsValid is called twice, and CompareToOther is called after IsValid. The answers
            // must not change, and SingleCards must still hold exactly two kickers afterwards.
            BaseCardGroup bombs = new BomPlaneWithNothingGroup(Hand.Of("5 5 5 5 6 6 6 6 7 7 7 7"));
            Assert.True(bombs.IsValid());
            Assert.True(bombs.IsValid());
            BaseCardGroup plane = Hand.Group("8 8 8 9 9 9");
            Assert.True(plane.IsValid());
            Assert.True(plane.CompareToOther(Hand.Group("5 5 5 6 6 6")));
            FourWithSingleGroup four = (FourWithSingleGroup)Hand.Group("6 6 6 6 3 4");
            Assert.True(four.CompareToOther(Hand.Group("5 5 5 5 3 9")));
            Assert.Equal(2, four.SingleCards.Count);
        }

        [Fact]
        public void GroupKeepsEveryPartAndItsLength()
        {
            DoubleSeqGroup seq = new DoubleSeqGroup(Hand.Of("3 3 4 4 5 5 6 6"));
            // ListDbSeqs keeps one entry per pair, so eight cards give four entries, each carrying
            // its rank in cardNum (3, 4, 5, 6).
            Assert.Equal(4, seq.ListDbSeqs.Count);
            Assert.True(seq.IsValid());
            Assert.Equal(new[] { 3, 4, 5, 6 }, seq.ListDbSeqs.ConvertAll(d => d.cardNum));
            Assert.Equal(1, new BaseCardGroup(new Card(1, "9")).CardLen);
        }

        [Fact]
        public void HandDoesNotBeatAnotherKind()
        {
            // Without a bomb, a hand of one kind does not beat a hand of another kind, not even
            // the single 9 against the lower pair 5 5.
            Assert.False(Hand.Group("9").IsBiggerThanOther(Hand.Group("5 5")));
            Assert.False(Hand.Group("9 9").IsBiggerThanOther(Hand.Group("3 3 4 4 5 5")));
            Assert.False(Hand.Group("4 4 4").IsBiggerThanOther(Hand.Group("3 3 3 9")));
        }

        [Fact]
        public void FactoryClassifiesHands()
        {
            CardGroupFactory factory = CardGroupFactory.CreateInstance();
            // The factory classifies the hand whatever order the cards come in, so "9 3 3 9 3" is
            // three 3s with a pair of 9s.
            Assert.IsType<ThreeWithTowGroup>(Hand.Group("9 3 3 9 3"));
            Assert.IsType<SingleSeqGroup>(Hand.Group("3 4 5 6 7 8"));
            Assert.IsType<PlaneWithSingleGroup>(Hand.Group("5 5 5 6 6 6 3 9"));
            Assert.IsType<BomGroup>(Hand.Group("X D"));
            Assert.Null(Hand.Group("3 5 9 j k"));
            Assert.IsType<ThreeWithTowGroup>(factory.CreateByCardType(typeof(ThreeWithTowGroup), Hand.Of("j j j a a")));
            // Asking CreateByCardType for a type that is not a card group gives null instead of an
            // object.
            Assert.Null(factory.CreateByCardType(typeof(Card), Hand.Of("3")));
        }

        [Fact]
        public void FactoryGivesNullForAnySizeThatFormsNoKind()
        {
            // Two, three, four and seven cards that fit no kind all give null.
            Assert.Null(Hand.Group("a 2"));
            Assert.Null(Hand.Group("q k 2"));
            Assert.Null(Hand.Group("4 5 10 a"));
            Assert.Null(Hand.Group("q q k a a 2 2"));
        }
    }
}
