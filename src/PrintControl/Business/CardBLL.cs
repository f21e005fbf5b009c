using System;
using System.Collections;
using System.Collections.Generic;
using PrintControl.BO;
using PrintControl.Common;
using PrintControl.Entity;

namespace PrintControl.Business
{
    public static class CardBLL
    {
        public static string GetCard(string originalCardId) { throw new NotImplementedException(); }
    }
}
