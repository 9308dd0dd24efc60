/*
 * Helpers that turn face strings into card lists, and let the factory classify them, for the
 * tests.
 */
using System.Collections.Generic;
using FightLandloard.Modal;

namespace FightLandloard.Tests
{
    /// <summary>
    /// 用牌面字符串造牌：以空格分开，花色依次轮换，"X"为小王，"D"为大王
    /// </summary>
    static class Hand
    {
        public static List<Card> Of(string faces)
        {
            List<Card> list = new List<Card>();
            // The suit counter advances only for non-joker cards and cycles through 1 to 4, so "5
            // 5 5 5" gets four different suits.
            int suit = 0;
            foreach (string face in faces.Split(' '))
            {
                if (face == "X") list.Add(new Card(5, "1"));
                else if (face == "D") list.Add(new Card(5, "3"));
                else list.Add(new Card(suit++ % 4 + 1, face));
            }
            return list;
        }

        public static BaseCardGroup Group(string faces)
        {
            // The factory picks the kind from the cards alone and gives null when they form no
            // kind.
            return CardGroupFactory.CreateInstance().CreateByList(Of(faces));
        }
    }
}
