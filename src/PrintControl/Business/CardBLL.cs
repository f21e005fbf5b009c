using System;
using System.Globalization;

namespace PrintControl.Business
{
    /// <summary>
    /// Card numbers as a reader sends them.
    /// </summary>
    public static class CardBLL
    {
        /// <summary>
        /// The card id stored for users: the reader's text without blanks; when the ChangeCardID
        /// option is on, the reader sends the card's number in hexadecimal and the id is its
        /// decimal value, 10 digits ("499602D2" gives "1234567890").
        /// </summary>
        public static string GetCard(string originalCardId)
        {
            string cardId = originalCardId.Trim();
            if (OptionBLL.NeedChangeCardID())
            {
                cardId = ulong.Parse(cardId, NumberStyles.HexNumber).ToString("D10");
            }
            return cardId;
        }
    }
}
