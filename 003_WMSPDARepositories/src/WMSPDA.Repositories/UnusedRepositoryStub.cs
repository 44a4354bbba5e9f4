/*
 * Declares an empty public class with no members or behavior.
 */
namespace WMSPDA.Repositories
{
    public  class UnusedRepositoryStub
    {
    }
}
