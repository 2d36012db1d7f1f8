using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("Program")]
    public class Form1Tests
    {
        [Fact]
        public void RibbonTabShowsItsModulePanel()
        {
            var panele = new Dictionary<string, string>();
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var form = new Program.Form1();
                form.Show();
                Application.DoEvents();
                var ribbon = ProgramFixture.Pole<Ribbon>(form, "ribbon1");
                foreach (RibbonTab tab in ribbon.Tabs)
                {
                    ribbon.ActiveTab = tab;
                    Application.DoEvents();
                    panele[tab.Text] = string.Join(",", form.Controls.OfType<Panel>().Where(p => p.Name.StartsWith("panel") && p.Visible).Select(p => p.Name));
                }
                form.Close();
            });
            Console.WriteLine(string.Join("\n", panele.Select(p => p.Key + ": " + p.Value)));
            Console.WriteLine(string.Join("\n", komunikaty));
            Assert.Equal("panelSerwis", panele["SerwisGT"]);
            Assert.Equal("panelRezerwacje", panele["Wypożyczalnia"]);
            Assert.Equal("panelSprzedaz", panele["Sprzedaż"]);
            Assert.Equal("panelMenadzer", panele["Menadżer"]);
        }
    }
}
