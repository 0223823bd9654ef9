/*
 * Declares a single read-only integer setting, PageSize, for implementers to supply.
 */
namespace App.Core
{
    public interface IConfigSearch
    {
       int PageSize { get; }
    }
}
