/*
 * Plain property classes describe a vehicle catalogue in nested levels: a manufacturer list
 * (marka_pojazdu_poziom_1), one manufacturer's models (dane_pojazdu_poziom_2 wrapping poziom_1), a
 * list of engine variants (dane_pojazdu_poziom_4), and one variant's detail (dane_pojazdu_poziom_6
 * wrapping poziom_5). Each outer level pairs a data member with a metadata member, and most items
 * carry an href. No class holds logic, so other code fills in and reads every value.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AutoData_ValraNex
{
    public class link
    {
        public string href { get; set; }

    }

    /// <summary>
    /// Groups five navigation links, and each link holds only an href string.
    /// </summary>
    public class links
    {
        public link self { get; set; }
        public link first { get; set; }
        public link last { get; set; }
        public link next { get; set; }
        public link prev { get; set; }

    }

    /// <summary>
    /// One manufacturer entry, whose manufacturer_id is a string at every level where it appears.
    /// </summary>
    public class marka_pojazdu_poziom_0
    {
        public string manufacturer { get; set; }
        public string manufacturer_id { get; set; }
        public string href { get; set; }


    }

    public class marka_pojazdu_poziom_1
    {
        public List<marka_pojazdu_poziom_0> data { get; set; }
        public metadata metadata { get; set; }

    }

    public class dane_pojazdu_poziom_0
    {
        /// <summary>
        /// model_id is an int here but a string in dane_pojazdu_poziom_3 and dane_pojazdu_poziom_5,
        /// so comparing ids across levels needs a conversion.
        /// </summary>
        public int model_id { get; set; }
        public string model { get; set; }
        public string subbody { get; set; }
        public string href { get; set; }

    }

    public class dane_pojazdu_poziom_1
    {
        public string manufacturer { get; set; }
        public string manufacturer_id { get; set; }
        public List<dane_pojazdu_poziom_0> models { get; set; }

    }

    public class dane_pojazdu_poziom_2
    {
        public dane_pojazdu_poziom_1 data { get; set; }
        public metadata metadata { get; set; }

    }

    /// <summary>
    /// One engine variant. Numeric-looking values such as litres, kw, rpm, din_hp and the years are
    /// strings, so callers must parse them and handle empty or null text.
    /// </summary>
    public class dane_pojazdu_poziom_3
    {
        public string manufacturer { get; set; }
        public string manufacturer_id { get; set; }
        public string model_id { get; set; }
        public string model { get; set; }
        public string subbody { get; set; }
        public string litres { get; set; }
        public string fuel { get; set; }
        public string extra_info { get; set; }
        public string enginecode { get; set; }
        public string kw { get; set; }
        public string tuning { get; set; }
        public string rpm { get; set; }
        public string din_hp { get; set; }
        public string start_year { get; set; }
        public string end_year { get; set; }
        public string mid { get; set; }
        public string veh_type { get; set; }
        public string type_abbr { get; set; }
        public string sort_order { get; set; }
        public string href { get; set; }
        public string warnings { get; set; }

    }

    public class dane_pojazdu_poziom_4
    {
        public List<dane_pojazdu_poziom_3> data { get; set; }
        public metadata metadata { get; set; }

    }

    /// <summary>
    /// Repeats every field of dane_pojazdu_poziom_3 and adds technical_info and its own module_info
    /// list, so module lists can appear both directly and inside technical_info.
    /// </summary>
    public class dane_pojazdu_poziom_5
    {
        public string manufacturer { get; set; }
        public string manufacturer_id { get; set; }
        public string model_id { get; set; }
        public string model { get; set; }
        public string subbody { get; set; }
        public string litres { get; set; }
        public string fuel { get; set; }
        public string extra_info { get; set; }
        public string enginecode { get; set; }
        public string kw { get; set; }
        public string tuning { get; set; }
        public string rpm { get; set; }
        public string din_hp { get; set; }
        public string start_year { get; set; }
        public string end_year { get; set; }
        public string mid { get; set; }
        public string veh_type { get; set; }
        public string type_abbr { get; set; }
        public string sort_order { get; set; }
        public string href { get; set; }
        public string warnings { get; set; }
        public technical_info technical_info { get; set; }
        public List<module_info> module_info { get; set; }

    }

    public class technical_info
    {
        public List<module_info> module_info { get; set; }

    }

    public class module_info
    {
        public string module_description { get; set; }
        public string href { get; set; }
        /// <summary>
        /// Despite its singular name, this property holds a list of variants, and the types class
        /// wraps the same kind of list.
        /// </summary>
        public List<type> type { get; set; }

    }

    public class types
    {
        public List<type> type { get; set; }

    }

    public class type
    {
        public string variant_id { get; set; }
        public string variant_description { get; set; }
        public string sort_order { get; set; }
        public string href { get; set; }

    }

    /// <summary>
    /// Declares no members, so a metadata property can tell only whether it is present or null.
    /// </summary>
    public class metadata
    {
    }

    public class dane_pojazdu_poziom_6
    {
        public dane_pojazdu_poziom_5 data { get; set; }
        public metadata metadata { get; set; }

    }

 



}
