/*
 * Builds a sample Employee whose properties carry Visualization attributes that give each one a
 * title, a group ("Person" or "Work") and an order, sets it as the DataContext of a DataPanel, and
 * shows that panel in a window. Two properties fall outside that scheme: Nickname has no
 * attribute, and Summary has no setter.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using AlsavoSLLib.Attributes;

namespace FenviRa.Example
{
    public enum Level
    {
        Junior,
        Senior,
        Lead
    }

    #region Employee:
    /// <summary>
    /// The sample object: two groups of fields, one property with no attribute and one without a
    /// setter.
    /// </summary>
    public class Employee
    {
        /// <summary>
        /// Index orders the fields within one GroupName. Person counts 0 to 3 and Work starts again
        /// at 0, so the indexes are not unique across the whole object.
        /// </summary>
        [Visualization(Title = "Name", GroupName = "Person", Index = 0)]
        public string Name { get; set; }

        [Visualization(Title = "Age", GroupName = "Person", Index = 1)]
        public int Age { get; set; }

        [Visualization(Title = "Born", GroupName = "Person", Index = 2)]
        public DateTime Born { get; set; }

        /// <summary>
        /// Only Notes sets Height, to 60. Every other property leaves it at the attribute's default
        /// of 0.
        /// </summary>
        [Visualization(Title = "Notes", GroupName = "Person", Index = 3, Height = 60)]
        public string Notes { get; set; }

        [Visualization(Title = "Level", GroupName = "Work", Index = 0)]
        public Level Level { get; set; }

        [Visualization(Title = "Active", GroupName = "Work", Index = 1)]
        public bool Active { get; set; }

        [Visualization(Title = "Skills", GroupName = "Work", Index = 2)]
        public List<string> Skills { get; set; }

        /// <summary>
        /// Nickname carries no Visualization attribute, but Main still assigns it a value.
        /// </summary>
        public string Nickname { get; set; }

        /// <summary>
        /// Summary has a getter only, so nothing can assign it. It joins Name and the enum name of
        /// Level; for example, Name "A" with Level.Lead reads "A, Lead".
        /// </summary>
        public string Summary
        {
            get { return Name + ", " + Level; }
        }
    }
    #endregion

    public static class Program
    {
        /// <summary>
        /// WPF requires its windows and controls to be created on a single-threaded apartment
        /// thread, so Main must run as STA.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Employee employee = new Employee()
            {
                Name = "Ada Lovelace",
                Age = 36,
                Born = new DateTime(1815, 12, 10),
                Notes = "Wrote the first program.",
                Level = Level.Lead,
                Active = true,
                Skills = new List<string>() { "Mathematics", "Analysis" },
                Nickname = "Ada"
            };

            // Width comes first: the panel sizes its fields from it when DataContext is set.
            DataPanel panel = new DataPanel() { Width = 544 };
            panel.DataContext = employee;

            // Run blocks until the window closes. With SizeToContent.WidthAndHeight, the window
            // takes its size from the panel rather than the panel stretching to fit the window.
            new Application().Run(new Window() { Title = "FenviRa", Content = panel, SizeToContent = SizeToContent.WidthAndHeight });
        }
    }
}
