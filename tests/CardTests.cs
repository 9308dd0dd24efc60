/*
 * These tests check the ordering of Card and which faces a Card accepts. Faces rank from 3 up to
 * 2, and suit plays no part in the order. Suit 5 holds the jokers "1" and "3", which rank above 2
 * and above each other, and any other face or suit throws.
 */
using System;
using FightLandloard.Modal;
using Xunit;

namespace FightLandloard.Tests
{
    public class CardTests
    {
        [Fact]
        public void CardNumOrdersFacesThenJokers()
        {
            string[] faces = { "3", "4", "5", "6", "7", "8", "9", "10", "j", "q", "k", "a", "2" };
            for (int i = 1; i < faces.Length; i++)
            {
                // The higher face gets the lower suit number here, so the result can only come
                // from the face.
                Assert.True(new Card(1, faces[i]).CompareTo(new Card(2, faces[i - 1])) > 0, faces[i]);
            }
            Assert.True(new Card(5, "1").CardNum > new Card(4, "2").CardNum);
            Assert.True(new Card(5, "3").CardNum > new Card(5, "1").CardNum);
            Assert.True(new Card(1, "q").IsEqual(new Card(3, "q")));
        }

        [Fact]
        public void FaceThatIsNoCardThrows()
        {
            Assert.ThrowsAny<Exception>(() => new Card(1, "x"));
            Assert.ThrowsAny<Exception>(() => new Card(1, "11"));
            Assert.ThrowsAny<Exception>(() => new Card(5, "4"));
        }
    }
}
