/*
 * Builds Elasticsearch request bodies as model objects that match product names in an Arabic and
 * an English name column. The public builders each return an ElasticSearchModel whose query is a
 * bool query, capped at _searchSize hits. SearchBodyObject gathers brand, product, filter and
 * weight conditions into two parallel lists, one per column, and asks the private helpers for the
 * should clauses of each condition. The class-wide static fields hold the fuzziness, span slop,
 * column names and result size that every builder reads.
 */
using Elasticsearch.Net;
using Nest;
using Octopus.ElasticSearch.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Octopus.ElasticSearch.Services
{
    public static class BuildElasticSearchObject
    {
        /// <summary>
        /// With in_order set to true in BrandMatchShouldObject, a slop of 0 means the brand words
        /// must sit next to each other in the given order, though each word may still match
        /// fuzzily.
        /// </summary>
        static int _nearSlop = 0;

        /// <summary>
        /// BrandMatchShouldObject compares its Lang argument with this value to choose between the
        /// pr_name_ar and pr_name_en properties. Renaming a column therefore also means changing
        /// those property names.
        /// </summary>
        static string _arabicSearchColumn = "pr_name_ar";
        static string _engishSearchColumn = "pr_name_en";

        /// <summary>
        /// Uses Elasticsearch's AUTO:low,high form, so the allowed edits depend on term length. A
        /// 2-character term must match exactly, a 5-character term allows one edit, and a term of
        /// 150 or more characters allows two.
        /// </summary>
        static string _fuzzines = "AUTO:3,150";

        /// <summary>
        /// SearchbyTextWithWildCardsObject strips each of these characters before the text goes
        /// into a query_string, so the words reach it without that syntax's operator characters.
        /// </summary>
        static string _specialCharacters = "\"\\|!#$%&/()=?»«@£§€{}-;<>_,+[]^~*:";
        static string _specialCharacters2 = "\\\"/*-+_@&$#%";
         
        /// <summary>
        /// Each builder sets this as the result size, so no request asks for more than 1000 hits.
        /// </summary>
        static int _searchSize = 1000;

        /// <summary>
        /// The body is a should over two bool-must arms, so a product matches only if every
        /// condition holds in its Arabic name or every condition holds in its English name, never a
        /// mix. An empty producatNames, filterNames or WeightFilter adds no condition, while a null
        /// one throws on Count or Length.
        /// </summary>
        public static ElasticSearchModel SearchBodyObject(string brandName, List<string[]> producatNames, List<string[]> filterNames, string [] WeightFilter)
        {
            List<ElasticMust> arabicMust = new List<ElasticMust>();
            List<ElasticMust> englishMust = new List<ElasticMust>();

             
            // More than one piece from SplitWords leads to a fuzzy, ordered, adjacent span match.
            // A single piece leads to a plain fuzzy multi_match.
            var brandNames = ElasticHelper.SplitWords(brandName);
            if (brandNames.Length > 1)
            {
               
                List<ElasticShould> BrandElasticShouldArabic = BrandMatchShouldObject(brandNames, _arabicSearchColumn);

          
                // The brand clauses sit in a bool that holds only should clauses, so at least one
                // of them must match inside this must.
                arabicMust.Add
                 (new ElasticMust
                 {
                     _bool = new ElasticBool
                     {
                         should = BrandElasticShouldArabic.ToArray()
                     }
                 }
                 );

                List<ElasticShould> BrandElasticShouldEnglish = BrandMatchShouldObject(brandNames, _engishSearchColumn);

                englishMust.Add
                     (new ElasticMust
                     {
                         _bool = new ElasticBool
                         {
                             should = BrandElasticShouldEnglish.ToArray()
                         }
                     }
                     );
            }
            else
            {

              
                // This branch queries the whole trimmed brandName rather than the split piece. The
                // "and" operator requires every term of it, each within _fuzzines.
                arabicMust.Add(
                    new ElasticMust()
                    {
                        multi_match = new ElasticMultiMatch
                        {
                            fields = new[] { _arabicSearchColumn },
                            fuzziness = _fuzzines,
                            query = brandName.Trim(),
                            _operator = "and"
                        }
                    }
                    );

                englishMust.Add(
                       new ElasticMust()
                       {
                           multi_match = new ElasticMultiMatch
                           {
                               fields = new[] { _engishSearchColumn },                            
                               fuzziness = _fuzzines,
                               query = brandName.Trim(),
                               _operator = "and"
                           }
                       }
                       );
            }

            // Each inner array becomes one should alternative. Example:
            // [["red","apple"],["green","apple"]] matches a name with either both of "red" and
            // "apple" or both of "green" and "apple".
            if (producatNames.Count > 0)
            {
               
                List<ElasticShould> ProductElasticShouldArabic = MultiMatchShouldObject(producatNames, new[] { _arabicSearchColumn,});


                arabicMust.Add
                    (new ElasticMust
                    {
                        _bool = new ElasticBool
                        {
                            should = ProductElasticShouldArabic.ToArray()
                        }
                    }
                    );

                List<ElasticShould> ProductElasticShouldEnglish = MultiMatchShouldObject(producatNames, new[] { _engishSearchColumn });

                englishMust.Add
                    (new ElasticMust
                    {
                        _bool = new ElasticBool
                        {
                            should = ProductElasticShouldEnglish.ToArray()
                        }
                    }
                    );
            }

            // Filters work like product names. The filter group adds its own must, so at least one
            // filter alternative has to match as well.
            if (filterNames.Count > 0)
            {
               
               
                List<ElasticShould> FilterElasticShouldArabic = MultiMatchShouldObject(filterNames, new[] { _arabicSearchColumn, });

         
                arabicMust.Add
                    (new ElasticMust
                    {
                        _bool = new ElasticBool
                        {
                            should = FilterElasticShouldArabic.ToArray()
                        }
                    }
                    );

                List<ElasticShould> FilterElasticShouldEnglish = MultiMatchShouldObject(filterNames, new[] { _engishSearchColumn });

                englishMust.Add
                    (new ElasticMust
                    {
                        _bool = new ElasticBool
                        {
                            should = FilterElasticShouldEnglish.ToArray()
                        }
                    }
                    );

            }
            
            // Weight values are matched without fuzziness, so "500" cannot match "600" through an
            // edit, which a fuzzy match might allow.
            if (WeightFilter.Length > 0)
            {
               
                List<ElasticShould> WeightFilterElasticShouldArabic = WeightFilterSholudObject(WeightFilter, _arabicSearchColumn);


                arabicMust.Add
                    (new ElasticMust
                    {
                        _bool = new ElasticBool
                        {
                            should = WeightFilterElasticShouldArabic.ToArray()
                        }
                    }
                    );

                List<ElasticShould> WeightFilterElasticShouldEnglish = WeightFilterSholudObject(WeightFilter, _engishSearchColumn);

                englishMust.Add
                    (new ElasticMust
                    {
                        _bool = new ElasticBool
                        {
                            should = WeightFilterElasticShouldEnglish.ToArray()
                        }
                    }
                    );

            }
            
            // Holds exactly two arms, Arabic first and English second. The builder in each arm
            // decides which column every clause inside it targets.
            List<ElasticShould> elasticShoulds = new List<ElasticShould>();

            elasticShoulds.Add(
                 new ElasticShould
                 {
                     _bool = new ElasticBool
                     {
                         must = arabicMust.ToArray()
                     }
                 }
                );

            elasticShoulds.Add(
          new ElasticShould
          {
              _bool = new ElasticBool
              {
                  must = englishMust.ToArray()
              }
          }
         );


            // The outer bool has only should clauses, so a hit must satisfy at least one of the
            // two language arms.
            return new ElasticSearchModel
            {
                query = new ElasticQuery
                {
                    _bool = new ElasticBool
                    {
                        should = elasticShoulds.ToArray()
                    }
                },
                size = _searchSize
            };
        }

        /// <summary>
        /// Sends the same trimmed text against each column separately, with no fuzziness. Every
        /// term must appear in one column, so a name is not matched by Arabic and English terms
        /// combined.
        /// </summary>
        public static ElasticSearchModel SearchbyTextObject(string text)
        {
          
            return new ElasticSearchModel
            {
                size = _searchSize,
                query = new ElasticQuery
                {
                    _bool = new ElasticBool
                    {
                        should = new ElasticShould[]
                        {
                        new ElasticShould()
                        {
                            multi_match = new ElasticMultiMatch
                            {
                                fields = new[] { _arabicSearchColumn },
                                query = text.Trim(),
                                _operator = "and"
                            }
                        },
                        new ElasticShould()
                        {
                            multi_match = new ElasticMultiMatch
                            {
                                fields = new[] {  _engishSearchColumn },
                                query = text.Trim(),
                                _operator = "and"
                            }
                        },
                        }
                    }
                }
            };
        }

        public static ElasticSearchModel SearchbyTextWithWildCardsObject(string text)
        {
            // Example: "coca-cola!" becomes "cocacola", because '-' and '!' are both in
            // _specialCharacters.
            String cleanText = new String(text.Where(x => !_specialCharacters.Contains(x)).ToArray());

           
            // An empty separator array makes Split break on whitespace, and RemoveEmptyEntries
            // drops the gaps left by repeated spaces.
            string[] words = cleanText.Split(new char[0], StringSplitOptions.RemoveEmptyEntries);

            List<ElasticMust> arabicMust = new List<ElasticMust>();

            List<ElasticMust> englishMust = new List<ElasticMust>();

            // Each word becomes a suffix wildcard, so "choco milk" becomes the must terms "choco*"
            // and "milk*". Every word must then prefix-match within the same column.
            for (int i = 0; i < words.Length; i++) {
                // analyze_wildcard is passed as the string "true" because the Query_String model
                // carries it as text.
                ElasticMust elasticMustArabic = new ElasticMust
                {
                    query_string = new Query_String
                    {
                        default_field = _arabicSearchColumn,
                        query = words[i] +"*",
                        analyze_wildcard = "true"
                    }
                };

                ElasticMust elasticMustEnglish = new ElasticMust
                {
                    query_string = new Query_String
                    {
                        default_field = _engishSearchColumn,
                        query = words[i] + "*",
                        analyze_wildcard = "true"
                    }
                };

                arabicMust.Add(elasticMustArabic);
                englishMust.Add(elasticMustEnglish);

            }

            return new ElasticSearchModel
            {
                size = _searchSize,
                query = new ElasticQuery
                {
                    _bool = new ElasticBool
                    {
                        should = new ElasticShould[]
                        {
                        new ElasticShould()
                        {
                            _bool= new ElasticBool
                            {
                                must= arabicMust.ToArray()
                            }

                        },
                        new ElasticShould()
                        {

                           _bool= new ElasticBool
                            {
                             must=englishMust.ToArray()
                            }


                        },
                        }

                    }
                }
            };
            
        }

        /// <summary>
        /// The caller picks the field. The id is sent as its decimal text with the "and" operator
        /// and no fuzziness, under a single must clause.
        /// </summary>
        public static ElasticSearchModel SearchByProductIdObject(long productId, string fieldName)
        {
            return new ElasticSearchModel
            {
                size = _searchSize,
                query = new ElasticQuery
                {
                    _bool = new ElasticBool
                    {
                        must = new ElasticMust[]
                        {
                        new ElasticMust()
                        {
                            multi_match = new ElasticMultiMatch
                            {
                                fields = new[] { fieldName },
                                query = productId.ToString(),
                                _operator = "and"
                            }
                        },
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Joins each inner array with a trailing space, for example ["red","apple"] becomes "red
        /// apple ". Both column lists use the same Langs array for every clause. A null inner array
        /// throws on Length.
        /// </summary>
        private static List<ElasticShould> MultiMatchShouldObject(List<string[]> Names,string [] Langs)
        {
            List<ElasticShould> queryShould = new List<ElasticShould>();
            // Each clause built here is one alternative. The caller wraps them in a should, so one
            // full match among them is enough.
            for (var i = 0; i < Names.Count; i++)
            {
                var query = "";

                for (var j = 0; j < Names[i].Length; j++)
                    query += (Names[i][j] + " ");

                ElasticShould prodcutShould = new ElasticShould
                {
                    multi_match = new ElasticMultiMatch
                    {
                        fields = Langs,
                        fuzziness = _fuzzines,
                        query = query,
                        _operator = "and"
                        
                    },
                };

                queryShould.Add(prodcutShould);
            }


            return queryShould;
        }

        /// <summary>
        /// Builds one non-fuzzy should clause per weight string against the single given column. An
        /// empty array gives an empty list, but the caller skips that case.
        /// </summary>
        private static List<ElasticShould> WeightFilterSholudObject(string[] Weights, string Lang)
        {
            List<ElasticShould> queryShould = new List<ElasticShould>();

            for (var i = 0; i < Weights.Length; i++)
            {
                ElasticShould prodcutShould = new ElasticShould
                {
                    multi_match = new ElasticMultiMatch
                    {
                        fields = new[] { Lang },
                        query =Weights[i],
                        _operator = "and"

                    },

                };

                queryShould.Add(prodcutShould);
            }

            return queryShould;
        }

        /// <summary>
        /// Builds one span_near query that has one fuzzy span_multi clause per brand word,
        /// targeting the column named by Lang.
        /// </summary>
        private static List<ElasticShould> BrandMatchShouldObject(string[] BrandNames,string Lang)
        {
            List<ElasticShould> queryShould = new List<ElasticShould>();

            ElasticSpanNear spanNear = new ElasticSpanNear();

            var clauses = new List<SpanNearClaus>();

            for (var i = 0; i < BrandNames.Length; i++)
            {
                var spanMulti = new ElasticSpanMulti();

                spanMulti.match = new SpanNearMatch();
                spanMulti.match.fuzzy = new SpanNearFuzzy();

                // Only an exact match with _arabicSearchColumn fills pr_name_ar. Any other Lang
                // value fills pr_name_en.
                if (Lang == _arabicSearchColumn)
                {
                    // The word goes through ElasticHelper.TokenizeString before it becomes the
                    // fuzzy term value. It carries the same _fuzzines setting as the other fuzzy
                    // clauses.
                    spanMulti.match.fuzzy.pr_name_ar = new Pr_Name_Ar()
                       {
                           value = ElasticHelper.TokenizeString(BrandNames[i]),
                           fuzziness = _fuzzines,
                       };
                }
                else
                {
                    spanMulti.match.fuzzy.pr_name_en = new Pr_Name_En()
                    {
                        value = ElasticHelper.TokenizeString(BrandNames[i]),
                        fuzziness = _fuzzines,
                    };
                }

                // Clause order follows the order of BrandNames, which in_order then enforces
                // within the matched name.
                clauses.Add(new SpanNearClaus { span_multi = spanMulti });

            }

            spanNear.clauses = clauses.ToArray();
            // in_order and slop 0 together require the fuzzy brand words to occur consecutively in
            // the name, in their order.
            spanNear.in_order = true;
            spanNear.slop = _nearSlop;

            queryShould.Add(new ElasticShould { span_near = spanNear});
            queryShould.Add(new ElasticShould { span_near = spanNear});

            return queryShould;
        }

    }
}
