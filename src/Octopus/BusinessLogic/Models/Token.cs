/*
 * Wraps a single token string in a lowercase property named token.
 */
namespace Octopus.BusinessLogic.Models
{
   public  class Token
    {

         public string token  { get; set; }
    }
}
