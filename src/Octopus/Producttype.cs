/*
 * Enumeration-like classes: each static property returns a fresh instance wrapping a fixed label,
 * Arabic text for product types and English keys for ad placements.
 */
namespace Octopus
{

    public class Producttype
    {
        /// <summary>
        /// Private, so only the static properties below create instances.
        /// </summary>
        private Producttype(string value) { Value = value; }

        public string Value { get; set; }


        /// <summary>
        /// Every read builds a new object, so compare Value rather than references.
        /// </summary>
        public static Producttype file
        {
            get
            {

                return new Producttype("الملفات");
            }
        }

        public static Producttype website
        {
            get
            {

                return new Producttype("المواقع");
            }
        }

        public static Producttype excelproduct
        {
            get
            {

                return new Producttype("سلعة مربوطة");
            }

        }

    }

    public class AdsPlaces
    {
        private AdsPlaces(string value) { Value = value; }

        /// <summary>
        /// Setting Value changes only that instance; later property reads return the fixed label
        /// again.
        /// </summary>
        public string Value { get; set; }


        public static AdsPlaces Market
        {
            get
            {

                return new AdsPlaces("Market");
            }
        }
        public static AdsPlaces Productlines
        {
            get
            {
                // Lowercase, unlike the other two labels.
                return new AdsPlaces("productlines");
            }
        }

        public static AdsPlaces Product
        {
            get
            {
                return new AdsPlaces("Product");
            }

        }



    }
}
