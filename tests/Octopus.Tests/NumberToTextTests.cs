using System.Globalization;
using System.Threading;
using NumberToText;
using Xunit;

namespace Octopus.Tests
{
    /// <summary>
    /// NumberToTextConverter spells numbers and amounts in Arabic words. The spelled number keeps a
    /// trailing space, which parts it from the currency word that follows.
    /// </summary>
    public class NumberToTextTests
    {
        [Fact]
        public void IntegerIsSpelledGroupByGroup()
        {
            Assert.Equal("ألف و مائتان و خمسون ", NumberToTextConverter.IntegerNumberToText(1250));
        }

        [Fact]
        public void AmountIsSpelledWithItsCurrencyAndFraction()
        {
            Assert.Equal("ألف و مائتان و خمسون جنيه و خمسة و سبعون قرش", NumberToTextConverter.CurrencyToText(1250.75m, "جنيه", "قرش"));
        }

        [Fact]
        public void AmountIsSpelledTheSameWhateverTheCulture()
        {
            // Under de-DE the decimal separator is a comma: 1250.75 is 1250,75.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("ألف و مائتان و خمسون جنيه و خمسة و سبعون قرش", NumberToTextConverter.CurrencyToText(1250.75m, "جنيه", "قرش"));
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void ZeroGivesNoWords()
        {
            Assert.Equal("", NumberToTextConverter.IntegerNumberToText(0));
            Assert.Equal("", NumberToTextConverter.CurrencyToText(0m, "جنيه", "قرش"));
        }
    }
}
