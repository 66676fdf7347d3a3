using System;

namespace EASY
{
    /// <summary>
    /// Accessibility options kept with the cash register.
    /// </summary>
    [Serializable]
    public class Funkce
    {
        /// <summary>
        /// Every print first asks for a printer.
        /// </summary>
        public bool IsTisk { get; set; }
    }
}
