/*
 * Declares a Column enum and shared label and control widths, plus a SetTheme extension whose body
 * is empty.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FenviRa.Utility;
using AlsavoSLLib.Properties;
using System.Windows.Markup;

namespace FenviRa
{
    public enum Column
    {
        Single = 0,
        Double = 1,
        Triple = 2
    }

    public static class UIUtils
    {

        /// <summary>
        /// These are mutable statics, so any change affects every later reader.
        /// </summary>
        public static int LabelWidth = 100;
        public static double ControlWidth = 250;

        public static void SetTheme(this Control control)
        {
        }

    }
}
