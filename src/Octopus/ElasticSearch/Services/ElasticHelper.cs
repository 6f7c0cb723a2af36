namespace Octopus.ElasticSearch.Services
{
    using static ClsFenmevik;
    using Octopus.ElasticSearch.Models;
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Different helper methods to be reused in the solution
    /// </summary>
    public static class ElasticHelper
    {
        #region Private members
        /// <summary>
        /// A list of Arabic definite keywords and articles
        /// </summary>
        private static string[] ArabicDefiniteLetters = new string[] { "ال", "وال", "بال", "فال", "كال", "تال" };
        #endregion

        #region Publiic methods
        /// <summary>
        /// Splits a given text to an array of individual words
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public static string[] SplitWords(string Text)
        {
            // Splitting on an empty separator array splits on any whitespace, and empty entries
            // are dropped, so runs of spaces never produce empty words. A whitespace-only text
            // gives an empty array; a null text throws.
            return Text.Trim().Split(new char[0], System.StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// excluded word of a every time for an array
        /// </summary>
        /// <param name="Words"></param>
        /// <returns></returns>
        public static List<string[]> ExcludeOneWord(string[] Words)
        {
            // Returns one array per word, each holding every other word in the original order. For
            // example, [a, b, c] gives [b, c], [a, c], [a, b]. An empty input gives an empty list,
            // and a single word gives one empty array.
            List<string[]> workingArray = new List<string[]>();

            for (int i = 0; i < Words.Length; i++)
            {
                string[] workingSubArray = new string[Words.Length - 1];

                int Index = 0;

                // The inner index is kept separately from j so the sub-array has no gap where word
                // i was skipped.
                for (int j = 0; j < Words.Length; j++)
                {
                    if (i != j)
                    {
                        workingSubArray[Index] = Words[j];
                        Index++;
                    }
                }
                workingArray.Add(workingSubArray);
            }
            return workingArray;
        }

        /// <summary>
        /// Checks if the brand name exists within the product or not
        /// [Brand: saudi note] [Product: saudi note red notebook]
        /// </summary>
        /// <param name="brandname">Brand Name</param>
        /// <param name="products">Product Name</param>
        /// <returns></returns>
        public static bool CheckForBrandnameInProduct(string brandname, string[] products)
        {
            // Split brand name into words array
            string[] brandWords = ElasticHelper.SplitWords(brandname);

            // Loop through the words of the product
            for (int i = 0; i < products.Length - brandWords.Length + 1; i++)
            {
                // The first brand word is compared first so the full inner loop only runs at
                // candidate start positions. A distance of up to 1 after Arabic adjustment counts
                // as a match, which tolerates one-letter spelling variants. The loop bound stops k
                // from running past the last product word; an empty brand never matches.
                if (brandWords.Length > 0 && CGlobal.LevenSteinDistance(CGlobal.AdjustArabicText(products[i]), CGlobal.AdjustArabicText(brandWords[0])) <= 1)
                {
                    bool isFound = true;

                    // Loop throug the words of the brand starting from the first and within the product
                    for (int j = 0, k = i; j < brandWords.Length && isFound; j++, k++)
                    {
                        // match works as following: product: noot note, brand: note.  if (noot note == note || note == note )
                        if (CGlobal.LevenSteinDistance(CGlobal.AdjustArabicText(products[k]), CGlobal.AdjustArabicText(brandWords[j])) > 1)
                            isFound = false;
                    }

                    // Every brand word has to match the consecutive product words from position i
                    // onward for this to return true.
                    if (isFound)
                        return isFound;
                }
            }

            // Unable to find the full name ==> Return false
            return false;
        }

        /// <summary>
        /// Constructs the sql query called by the get job to retrieve the elastic products sent by elastic service
        /// </summary>
        /// <param name="products"></param>
        /// <returns></returns>
        public static string GetProductsSQLQuery(List<ElasticProductModel> products)
        {
            // First constructing the memory variables that we will use to hold the ids needed in the query
            string FirstVariableCreator = @"Declare @elastic_products table( 
                                     id int not null,
                                     p_id bigint ) ";
            // Two separate table variables are used because the ids refer to two different product
            // tables. The id column records the position in the input list, and the final result
            // is sorted on it.
            string SecondVariableCreator = @"Declare @elastic_prf table( 
                                     id int not null,
                                     p_id bigint ) ";

            // The string that will hold the id insertions
            string Variables = "";
            int position = 0;
            // The order of the list sets the order of the rows returned. A product with both ids
            // set is inserted into both tables. An empty list yields empty tables, so the query
            // returns no rows.
            foreach (ElasticProductModel product in products)
            {
                position++;
                if (product.pr_id != null)
                    Variables += string.Format("insert into @elastic_products values({0}, {1})\n", position, product.pr_id);
                if (product.prf_id != null)
                    Variables += string.Format("insert into @elastic_prf values({0}, {1})\n", position, product.prf_id);
            }
            string sql = "";
            // The first part of the sql query which will bring the products added by excel rdf engine
            string pr = @"select 
                            prd.p_id as id ,
                            ltrim(rtrim(prd.p_title_ar)) as 'الاسم بالعربي',
                            ltrim(rtrim(prd.p_title_eng)) as 'الاسم بالانجليزي',
                            mr.market_name as 'المتجر',
                            prd.p_price as 'السعر',
                            prd.p_code as GTIN,
                            format(prd.p_last_ipdate_date, 'yyyy-MM-dd HH:mm:ss') as 'تاريخ تعديل السلعة',
                            case 
							when prd.p_url like 'https://cdn.instashop.ae%' then 'انستا'
							else 'المواقع' end 
							as 'المصدر',
                            prd.p_url as sitelink,
                            elp.id as es,
                            count(cp.lanvovo_barcode) as cnt ,
                            (case when  prd.p_Is_shiped = 1 then 'موثق' else 'غير موثق' end ) as shiped ,
							(case when  prd.p_pricebefore_discount is not null then 'يوجد' else 'لا يوجد' end ) as disc
                            from Product prd 
                            inner join market mr on mr.market_id=prd.p_market_id
                            inner join  @elastic_products elp on elp.p_id=prd.p_id
                            left join brarito_product cp on cp.lanvovo_id=prd.p_id
                            Where prd.p_excelproduct_id is null 
                            group by prd.p_id,
                            prd.p_title_ar,
                            prd.p_title_eng,
                            mr.market_name,
                            prd.p_price,
                            prd.p_code,
                            prd.p_url,
                            prd.p_last_ipdate_date,
                            elp.id,
                            prd.p_Is_shiped,
							prd.p_pricebefore_discount";

            // The second part of the sql query which will bring the products added by the file rdf engine
            string prf = @"select 
                            prd.prf_id as id ,
                            ltrim(rtrim(prd.prf_name_ar)) as 'الاسم بالعربي',
                            ltrim(rtrim(prd.prf_name_en)) as 'الاسم بالانجليزي',
                            mr.market_name as 'المتجر',
                            prd.prf_price as 'السعر',
                            prd.prf_barcode as GTIN,
                            format(prd.prf_last_update_date, 'yyyy-MM-dd HH:mm:ss') as 'تاريخ تعديل السلعة',
                            'الملفات' as 'المصدر',
                            '' as sitelink,
                            elp.id as es,
                            0 as cnt ,
                            'غير موثق' as shiped ,
							(case when  prd.prf_orignal_price is not null then 'يوجد' else 'لا يوجد' end ) as disc
                            from product_for_files prd 
                            inner join market mr on mr.market_id=prd.prf_market_id
                            inner join @elastic_prf elp on elp.p_id=prd.prf_id
                            Where prd.prf_product_sys_id is null ";

            // Combining them all together with the union directive
            sql = FirstVariableCreator + "\n" + SecondVariableCreator + "\n" + Variables + "\n";
            // The union needs both selects to have the same column count and types. Any column
            // added to one select must also be added to the other, in the same position. The
            // trailing order by applies to the whole union and relies on the shared es column.
            sql += pr + "\nUNION\n" + prf + " order by elp.id";
            return sql;
        }

        /// <summary>
        /// Maps an excel product to an elastic product model
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        public static ElasticProductModel MapExcelProductToElasticProductModel(ClsExcelproducts product)
        {
            string Brandname_ar = "";
            string Brandname_en = "";
            // The brand lookup runs a database query for each product, so mapping many products
            // means one round trip per product.
            Brandname_ar = GetExcelProductBrand(product, out Brandname_en);
            return new ElasticProductModel
            {
                ep_id = product.ep_id,
                pr_brand_ar = Brandname_ar,
                pr_brand_en = Brandname_en,
                pr_name_ar = product.ep_arabicName,
                pr_name_en = product.ep_englishName
            };
        }

        /// <summary>
        /// Tokenize a string to remove any definite keyword from the front and make it suitable for classification
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string TokenizeString(string str)
        {
            foreach (string article in ArabicDefiniteLetters)
            {
                // The length check keeps at least three letters after the article is removed, so
                // short words are not cut down to stubs. Only the first matching article in array
                // order is stripped. Because "ال" comes first, it is tested before the longer
                // prefixes that begin with other letters.
                if (str.StartsWith(article) && (str.Length - article.Length) > 2)
                {
                    str = str.Substring(article.Length);
                    break;
                }
            }
            return str;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Gets the excel product brand from db
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        private static string GetExcelProductBrand(ClsExcelproducts product, out string brand_en)
        {
            // The brand is taken from the parent of the product line.
            string SQLQuery = string.Format(@"select pl2.pl_EnName as brand_en,pl2.pl_name as brand_ar
                            from excelproducts ep
                            inner join productLines pl3 on pl3.pl_id = ep.ep_productLine and ep.ep_id ={0}
                            inner join productLines pl2 on pl2.pl_id = pl3.pl_parent", product.ep_id);
            DataTable dt = new DataTable();
            sqlEngine.ReadData(SQLQuery, out dt);
            string brand_ar = "";
            brand_en = "";
            // If several rows come back, the last one wins; if none do, both names stay empty.
            foreach (DataRow dr in dt.Rows)
            {
                brand_ar = dr["brand_ar"].ToString();
                brand_en = dr["brand_en"].ToString();
            }
            string[] ar_words = ElasticHelper.SplitWords(product.ep_arabicName);
            string[] en_words = ElasticHelper.SplitWords(product.ep_englishName);

            // When the database brand does not appear in the product name, the first word of the
            // name is used as the brand instead. An empty name gives an empty brand.
            if (!ElasticHelper.CheckForBrandnameInProduct(brand_ar, ar_words))
                brand_ar = ar_words.Length > 0 ? ar_words[0] : "";

            if (!ElasticHelper.CheckForBrandnameInProduct(brand_en, en_words))
                brand_en = en_words.Length > 0 ? en_words[0] : "";

            return brand_ar;
        }
        #endregion
    }
}
