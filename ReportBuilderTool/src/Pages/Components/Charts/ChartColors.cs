/*
 * Turns a ChartsColors choice into five hex colours: a palette from GetColor or a light-to-dark
 * ramp from GetHeatMapColor. Each call builds a new list, so a caller may change its copy without
 * affecting others. GetHeatMapColor has ramps only for Red, Blue and Green; every other choice
 * gets the default green ramp.
 */
using System.Collections.Generic;

namespace ReportBuilderTool.Pages.Components.Charts
{
    /// <summary>
    /// System has no case of its own in either method and always takes the default list.
    /// </summary>
    public enum ChartsColors { Green, Blue, Orange, Yellow, Red, Cyne, System }

    public static class ChartsColorList
    {
        /// <summary>
        /// Any value without a case, including System or a cast integer outside the enum, falls to
        /// the default palette.
        /// </summary>
        public static List<string> GetColor(ChartsColors color) => color switch
        {
            ChartsColors.Green => new() { "#26B99A", "#1ABB9C", "#73879C", "#9B59B6", "#3498DB" },
            ChartsColors.Blue => new() { "#3498DB", "#2E86C1", "#5DADE2", "#1B4F72", "#85C1E9" },
            ChartsColors.Orange => new() { "#E67E22", "#F39C12", "#D35400", "#F5B041", "#DC7633" },
            ChartsColors.Yellow => new() { "#F1C40F", "#F4D03F", "#D4AC0D", "#F7DC6F", "#B7950B" },
            ChartsColors.Red => new() { "#E74C3C", "#C0392B", "#EC7063", "#922B21", "#F1948A" },
            ChartsColors.Cyne => new() { "#17A2B8", "#48C9B0", "#76D7C4", "#117A65", "#A3E4D7" },
            _ => new() { "#26B99A", "#34495E", "#BDC3C7", "#3498DB", "#9B59B6" }
        };

        // Low-to-high colour ramp of the heat maps.
        public static List<string> GetHeatMapColor(ChartsColors color) => color switch
        {
            ChartsColors.Red => new() { "#FDEDEC", "#F5B7B1", "#EC7063", "#CB4335", "#78281F" },
            ChartsColors.Blue => new() { "#EBF5FB", "#AED6F1", "#5DADE2", "#2874A6", "#1B4F72" },
            ChartsColors.Green => new() { "#E8F8F5", "#A3E4D7", "#48C9B0", "#17A589", "#0E6251" },
            _ => new() { "#E8F8F5", "#A3E4D7", "#26B99A", "#1ABB9C", "#0E6251" }
        };
    }
}
