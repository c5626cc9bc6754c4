/*
 * Has no members; LoggerFactory hands out a private NullLogger implementing it.
 */
namespace CoreLibrary.Interfaces.Logging
{
    public interface ILogger
    {
    }
}
