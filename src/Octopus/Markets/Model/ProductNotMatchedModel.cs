/*
 * Holds a product name and its price as a plain pair.
 */
using System;

namespace Octopus.Markets.Model
{
    public class ProductNotMatchedModel
    {
        public String productname { get; set; }
        public Decimal price { get; set; }
    }
}
