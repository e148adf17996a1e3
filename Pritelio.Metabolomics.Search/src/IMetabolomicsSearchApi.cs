/*
 * Declares the metabolomics search API interface, which has no members.
 */
namespace Pritelio.Metabolomics.Search
{
  public interface IMetabolomicsSearchApi
  {
  }
}
