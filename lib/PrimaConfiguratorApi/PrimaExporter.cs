/*
 * Builds the ordered list of export entries for one manhole. The constructor assembles a fixed
 * sequence of descriptors, and GetIdentifiers flattens them into name/value pairs. Simple
 * descriptors take their values from the manhole and from IExportDefaults at construction time,
 * while function and multi-entry descriptors compute theirs from the stored model each time
 * GetIdentifiers is enumerated. GetConnectionMapping produces the connection blocks, naming each
 * entry after the connection's type and, for ordinary inlets, after its position. Entry order
 * follows the descriptor list, and that order is what FileExporter writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Common.Data.Extensions;
using Common.ManholeUtil;
using Common.Model;
using Common.Model.Elements;
using Common.Model.Elements.Base;
using Common.Model.Elements.Construction;
using PrimaConfiguratorApi.Descriptors;
using PrimaConfiguratorApi.Exporter;

namespace PrimaConfiguratorApi
{
    public sealed class PrimaExporter : IExporter
    {
        /// <summary>
        /// The model that every deferred descriptor is evaluated against in GetIdentifiers.
        /// </summary>
        private readonly ManholeModel ManholeModel;
        /// <summary>
        /// The order of this list fixes the order of entries in the output.
        /// </summary>
        private readonly IEnumerable<IDescriptor> Descriptors;

        public PrimaExporter(ManholeModel manhole, IExportDefaults defaults)
        {
            ManholeModel = manhole;

            // Each SimpleDescriptor argument is read right here and stored as text, so later
            // changes to the model do not reach those entries. FunctionDescriptor and
            // MultiEntryDescriptor bodies run only when GetIdentifiers is enumerated.
            Descriptors = new List<IDescriptor>()
            {
                new SimpleDescriptor("Produktnummer", manhole.Base.ArticleNumber),
                new SimpleDescriptor("Seriennummer", manhole.Data.ManholeClientID),
                new SimpleDescriptor("Produktbezeichnung_2", manhole.Data.ObjectID),
                new SimpleDescriptor("Betonguete", defaults.GetBetonGuete()),
                new SimpleDescriptor("Umweltklasse", defaults.GetUmweltklasse()),

                new SimpleDescriptor("Name_1_AG", manhole.Data.Client.Name),
                new SimpleDescriptor("Strasse_Nr_AG", manhole.Data.Client.Address),
                new SimpleDescriptor("PLZ_Ort_AG", manhole.Data.Client.PostalCode + $" / {manhole.Data.Client.Town}"),

                new SimpleDescriptor("Name_1_Bau", manhole.Data.BuildingSite.Name),
                new SimpleDescriptor("Strasse_Nr_Bau", manhole.Data.BuildingSite.Address),
                new SimpleDescriptor("PLZ_Ort_Bau", manhole.Data.BuildingSite.PostalCode + $" / {manhole.Data.BuildingSite.Town}"),

                new FunctionDescriptor("Telefon_Bau", (model) =>
                {
                    return model.Data.BuildingSite.Phone;
                }),

                new SimpleDescriptor("Winkeleingabe", defaults.GetWinkeleingabe()),
                new FunctionDescriptor("Bermenkegelwinkel", (model) =>
                {
                    // BermGradient is scaled by ten and matched exactly against 100, 150 and 200.
                    // For example, a gradient of 15 gives 150 and returns 8.53, while 12.5 gives
                    // 125 and falls through to 0. The mixed literals make this a double result,
                    // written in invariant culture.
                    var value = model.Base.BermGradient*10d;
                    switch(value)
                    {
                        case 100:
                            return 5.71;
                        case 150:
                            return 8.53;
                        case 200:
                            return 11.31;
                        default : return 0;
                    }
                }),
                new SimpleDescriptor("Nenndurchmesser", manhole.Diameter),
                new SimpleDescriptor("Schacht_ohne_Gerinne", manhole.Base.FlatBottom),
                new SimpleDescriptor("Gerinnetyp", defaults.GetGerinneTyp()),
                new FunctionDescriptor("Anzahl_der_Auslaeufe", (model) =>
                {
                    // Outlet connections count as outlets here, so this total and the outlet
                    // entries below include them.
                    return manhole.Base.Connections.Count(x => x.ConnectionType.Equals(ConnectionType.Outlet) || x.ConnectionType.Equals(ConnectionType.MainOutlet));
                }),
                new FunctionDescriptor("Anzahl_der_Zulaeufe", (model) =>
                {
                    // Counts only Connections typed Inlet. The inlet section below also writes
                    // Base.MainInlet, which this filter does not look at.
                    return manhole.Base.Connections.Count(x => x.ConnectionType.Equals(ConnectionType.Inlet));
                }),

                new MultiEntryDescriptor((model) =>
                {
                    var list = new List<Entry>();
                    // The index passed on is the position within this filtered list, and it only
                    // shapes names for Inlet connections, so outlet names come from the type
                    // alone.
                    var connections = model.Base.Connections.Where(x => x.ConnectionType.Equals(ConnectionType.Outlet) || x.ConnectionType.Equals(ConnectionType.MainOutlet)).ToList();
                    for(int i = 0; i < connections.Count(); i++)
                    {
                        // A MainOutlet yields names such as Durchmesser_Auslauf and an Outlet
                        // yields Durchmesser_Auslauf_2, in the order the two appear in
                        // Connections.
                        list.AddRange(GetConnectionMapping(connections.ElementAt(i), i));
                    }
                    return list;
                }),
                new MultiEntryDescriptor((model) =>
                {
                    // The main inlet always comes first, ahead of the ordinary inlets, so one
                    // inlet section is written even when there are no Inlet connections.
                    var list = new List<Entry>(); var mainInlet = GetConnectionMapping(model.Base.MainInlet, 0);
                    list.AddRange(mainInlet);

                    var connections = model.Base.Connections.Where(x => x.ConnectionType.Equals(ConnectionType.Inlet)).ToList();
                    for(int i = 0; i < connections.Count(); i++)
                    {
                        // The index counts positions among Inlet connections only, so the first
                        // ordinary inlet gets Durchmesser_Zulauf_1 and Winkel_Zulauf_Grad_1,
                        // whatever the main inlet above holds.
                        list.AddRange(GetConnectionMapping(connections.ElementAt(i), i));
                    }

                    return list;
                }),

                new SimpleDescriptor("Mindestbetonueberdeckung_innen", defaults.GetMindestBetonUeberdeckungInnen()),
                new FunctionDescriptor("Gewaehlter_Aussendurchmesser", (model) =>
                {
                    // Adds the wall thickness on both sides: a diameter of 1000 with walls of 120
                    // gives 1000 + 240 = 1240.
                    return model.Diameter + (model.Base.WallThickness*2);
                }),
                new SimpleDescriptor("Gewaehlte_Gerinnehoehe", defaults.GetGewaehlteGerinnehoehe()),
                new FunctionDescriptor("Frei_gewaehlte_Gerinnehoehe", (model) =>
                {
                    // Half the base diameter times BermGradient / 100; for example, diameter 1000
                    // and gradient 10 give 500 * 10 / 100 = 50.
                    var bermDrop = (model.Base.Diameter/2d) * model.Base.BermGradient/100d;
                    // With BermHeight 300 and BanquetRaise 0, this gives 300 - 50 = 250. The
                    // result is rounded to two decimals and written through the double overload.
                    return Math.Round(model.Base.BermHeight + model.Base.BanquetRaise - bermDrop, 2);
                }),
                new SimpleDescriptor("Anzahl_der_Gerinneteile", defaults.GetAnzahlDerGerinneteile()),

                new MultiEntryDescriptor((model) =>
                {
                    // Both entries derive from one value: the flag is True only when
                    // BaseThicknessRaise is positive, so a raise of 0 writes False and 0.
                    return new List<Entry>()
                    {
                        new Entry("Bodendicke_nach_DIN_veraendern", (model.Base.BaseThicknessRaise > 0)),
                        new Entry("Gewaehlte_Bodendicke", model.Base.BaseThicknessRaise)
                    };
                }),

                new FunctionDescriptor("Muffentyp", (model) =>
                {
                    // CENTUB is tested before CREMA; any other type writes the fallback text
                    // instead of failing.
                    if (ManholeType.CENTUB.Equals(model.ManholeType))
                    {
                        return "Spitzendprofilring";
                    }
                    if (ManholeType.CREMA.Equals(model.ManholeType))
                    {
                        return "Falz Muffe";
                    }
                    return "Unbekannter Muffentyp";
                }),
                new SimpleDescriptor("Flankenwinkel", manhole.Base.FlankenWinkel),
                new FunctionDescriptor("Stahlkernhoehe", (model) =>
                {
                    double height = model.Base.Height;
                    double bermTotal = model.Base.BermHeight + model.Base.BanquetRaise;
                    double bottom = model.Base.Bottom;
                    double baseThicknessRaise = model.Base.BaseThicknessRaise;
                    double sleeveHeightTop = model.Base.SleeveHeightTop;
                    // For CREMA, the top sleeve height is left out of the available height.
                    if(ManholeType.CREMA.Equals(model.ManholeType))
                    {
                        sleeveHeightTop = 0;
                    }

                    // Keeps the candidates that still leave more than 40 once berm, bottom, base
                    // raise and top sleeve are taken from the height. For example, height 2000,
                    // berm total 400, bottom 200, raise 0 and sleeve 100 leave 1300 - x - 40, so
                    // 1250 fits (10 > 0) but 1500 does not.
                    var fittingHeights = model.Base.Type.GetStahlkernhoheDict().Where(x => height - bermTotal - bottom - baseThicknessRaise - sleeveHeightTop - x - 40 > 0);
                    // Appending 0 keeps Max from throwing on an empty sequence and makes 0 the
                    // result when no candidate fits; otherwise the largest fitting candidate wins.
                    return fittingHeights.Append(0).Max();

                }),

                new SimpleDescriptor("Gesamtschachthoehe_Styro", manhole.Base.Height)
            };
        }

        /// <summary>
        /// Builds the entries for one connection; names depend on its type, and index only matters
        /// for Inlet names.
        /// </summary>
        private IEnumerable<Entry> GetConnectionMapping(ConnectionModel connection, int index = 0)
        {
            // Stays "Zulauf" for Inlet and any type not matched below.
            var connectionType = "Zulauf";

            // getName reads connectionType when it is called, not when it is declared, so it sees
            // the value set by the branch further down.
            string getName(string prefix)
            {
                if (ConnectionType.MainInlet.Equals(connection.ConnectionType) || ConnectionType.MainOutlet.Equals(connection.ConnectionType))
                {
                    return $"{prefix}_{connectionType}";
                }
                else if (ConnectionType.Outlet.Equals(connection.ConnectionType))
                {
                    // Outlet connections always get the suffix 2, whatever their position.
                    return $"{prefix}_{connectionType}_2";
                }
                else
                {
                    // Inlet and any unmatched type take the one-based index as suffix, so index 0
                    // gives Hoehe_Zulauf_1.
                    return $"{prefix}_{connectionType}_{index + 1}";
                }
            }

            string getSchachtfutter()
            {
                // suche die rohrdatei und gib entsprechend die schachtfutterangabe an
                return ExcelData.Instance.PrimaData.GetSchachtfutter(connection.Pipe);
            }

            string getGerinneType()
            {
                // Flume codes 0, 1 and 2 map to fixed names; any other value writes the fallback
                // text instead of throwing.
                switch (connection.Flume)
                {
                    case 0: return "Standardgerinne";
                    case 1: return "Zentralgerinne";
                    case 2: return "Steckengerinne";
                    default: return "Ungueltiger Gerinnetyp";
                }
            }

            // This must run before the mappings list is built, since every getName call there
            // depends on it. MainInlet names end in _Einlauf, and Outlet and MainOutlet names end
            // in _Auslauf.
            if (ConnectionType.MainInlet.Equals(connection.ConnectionType))
            {
                connectionType = "Einlauf";
            }
            else if (ConnectionType.Outlet.Equals(connection.ConnectionType) || ConnectionType.MainOutlet.Equals(connection.ConnectionType))
            {
                connectionType = "Auslauf";
            }

            // These six entries are written for every connection, in this order; the entries added
            // after them depend on the type.
            var mappings = new List<Entry>()
            {
                new Entry($"{getName("Schachtfutter")}", getSchachtfutter()),
                new Entry($"{getName("Durchmesser")}", connection.DiameterOuter),
                new Entry($"{getName("Gerinnetyp")}", getGerinneType()),
                new Entry($"{getName("Neigung_Prom")}", connection.Gradient),
                new Entry($"{getName("Hoehe")}", connection.Altitude),
                new Entry($"{getName("Betonueberdeckung_aussen")}", connection.OuterConcreteCovering),
            };

            if (ConnectionType.Outlet.Equals(connection.ConnectionType) || ConnectionType.Inlet.Equals(connection.ConnectionType))
            {
                // Drop height is the connection altitude minus its sole jump; it is written only
                // for Outlet and Inlet connections.
                mappings.Add(new Entry($"{getName("Absturzhoehe_RIM")}", connection.Altitude - connection.SoleJump));
            }

            if (ConnectionType.Outlet.Equals(connection.ConnectionType))
            {
                // MainOutlet connections get no angle entry, as none of these branches matches them.
                mappings.Add(new Entry("Winkel_Auslauf_2_Grad", connection.Angle));
            }
            else if (ConnectionType.MainInlet.Equals(connection.ConnectionType))
            {
                // The main inlet's angle uses a fixed name with no index.
                mappings.Add(new Entry("Winkel_Einlauf_Grad", connection.Angle));
            }
            else if (ConnectionType.Inlet.Equals(connection.ConnectionType))
            {
                // Inlet angles use the one-based index, so index 2 gives Winkel_Zulauf_Grad_3.
                mappings.Add(new Entry($"Winkel_Zulauf_Grad_{index + 1}", connection.Angle));
            }

            return mappings;
        }

        public IEnumerable<Entry> GetIdentifiers()
        {
            // SelectMany is deferred: descriptor functions run in list order against the stored
            // model each time the result is enumerated, so enumerating twice computes them again.
            return Descriptors.SelectMany(x => x.GetEntries(ManholeModel));
        }
    }
}
