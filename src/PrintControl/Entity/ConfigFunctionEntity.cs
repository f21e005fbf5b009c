using System;

namespace PrintControl.Entity
{
    /// <summary>
    /// The copy functions a user is given ("Y"/"N", table ConfigFunction).
    /// </summary>
    public class ConfigFunctionEntity
    {
        public string ColorCopy { get; set; }
        public string MonoCopy { get; set; }
    }
}
