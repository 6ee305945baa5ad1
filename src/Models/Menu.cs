/*
 * A Menu is a list of MenuItem that nests through each item's Children.
 */
using System;
using System.Collections.Generic;

namespace MenuRazor.Models
{
    [Serializable]
    public class Menu : List<MenuItem>
    {
    }
}
