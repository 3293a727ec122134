/*
 * Checks the program's lookup helpers against the embedded data. The first test resolves the
 * inverter, place and module of the configuration in cfg.xml through param.xml and data.xml. The
 * second builds the sizing inputs for one module on one inverter and checks the string range that
 * GetPossibleStrings returns. Both load through DataTests.Load, so each file's row checks run
 * first.
 */
using MyTypes;
using Xunit;

namespace KonfiguratorOberflaeche.Tests
{
    public class DataLookupTests
    {
        [Fact]
        public void StartProjectResolvesThroughTheLookups()
        {
            var p = DataTests.Load<WRParam>("param.xml");
            var d = DataTests.Load<KonfiguratorPC>("data.xml");
            // cfg.xml holds a single WRDim row, which DataTests checks, so index 0 is the whole
            // configuration.
            var w = DataTests.Load<CfgInfos>("cfg.xml").WRDim[0];
            Assert.Equal((int)Inverters.IV_8k, StaticMethods.GetInvId(w.SWRName, p));
            Assert.True(StaticMethods.CountryAndCityOk(w.Country, w.City, d));
            KonfiguratorPC.ModulRow m = null;
            // GetModule fills m through ref and reports whether the manufacturer and module pair
            // was found.
            Assert.True(StaticMethods.GetModule(ref m, w.ModM, w.Module, d));
            Assert.Equal(w.Module, m.ModulId);
        }

        [Fact]
        public void MinAndMaxStringsForOneModuleOnOneInverter()
        {
            // The inputs GetValues takes for a central inverter, a 72-cell module, Berlin, on-roof, south 30°.
            var p = DataTests.Load<WRParam>("param.xml");
            var d = DataTests.Load<KonfiguratorPC>("data.xml");
            int id = StaticMethods.GetInvId("Torvavel IG ZWR 500", p);
            KonfiguratorPC.ModulRow m = null;
            StaticMethods.GetModule(ref m, "Hersteller A", "A-72P 320", d);
            float f1, f2, f3, f4, f5;
            uint uiMin, u2, u3, u4, uiMax;
            BasicConfigAlg.GetMountingValues(3, p, id, true, out f1, out f2, out f3, out f4, out f5);
            // The five mounting values feed GetMinOptMax with the irradiation value for the
            // orientation, and it yields percentages of the inverter's optimum power.
            BasicConfigAlg.GetMinOptMax(f1, f2, f3, f4, f5, IrrTables.GetIrrValue(0, 30), out uiMin, out u2, out u3, out u4, out uiMax);
            // dTCabs turns the module's coefficient from percent per kelvin into volts per kelvin:
            // 45 V × -0.3 × 0.01 = -0.135 V/K. The inverter bounds are WROptW × uiMin / 100 and
            // WROptW × uiMax / 100, so a uiMin of 80 would give 0.8 × WROptW.
            var v = new CalcSingleInverterStruct
            {
                dCold = d.WetterDB.FindByLandIdOrtName("Germany", "Berlin").MinTemp,
                dUMpp25 = m.Voltage_at_MPP,
                dTCabs = m.OpenCircuitVoltage * m.TempKoeff * 0.01,
                dPowerAtMpp = m.Current_at_MPP * m.Voltage_at_MPP,
                fMaxModvltg = m.Systemspannung,
                dUMax = p.WRds[id].MaxU,
                fAbsMinInv = p.WRds[id].WROptW * uiMin / 100,
                fAbsMaxInv = p.WRds[id].WROptW * uiMax / 100
            };
            uint min, max;
            Assert.True(BasicConfigAlg.GetPossibleStrings(v, out min, out max));
            // For these inputs the string count has to lie between 11 and 200.
            Assert.Equal(new uint[] { 11, 200 }, new[] { min, max });
        }
    }
}
