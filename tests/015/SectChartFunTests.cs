// Part 015, the section chart functions: put a section into the map tree, activate its top region, turn it into 3D.
using SectChrtFunDeposit;
using Xunit;

namespace RalteTec.Tests.SectChart
{
    public class SectChartFunTests
    {
        [Fact]
        public void ActiveSectionTurnsInto3D()
        {
            Assert.True(SectChartFunAPI.SectFdClsToMapTree("GDBP://RalteTecLocal/Demo/ds/Section1", true));
            Assert.True(SectChartFunAPI.ActiveSectTopReg());
            Assert.True(SectChartFunAPI.ConvertActiveCurSectTo3D());
        }

        [Fact]
        public void EmptyPathIsRefused()
        {
            Assert.False(SectChartFunAPI.SectFdClsToMapTree("", true));
        }
    }
}
