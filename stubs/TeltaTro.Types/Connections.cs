// Stand-in for the host program (GIS application): its open database connections.
namespace TeltaTro.Types
{
    public interface IConnection
    {
        string ConnectionString { get; }
    }

    public class TeltaTroConnection : IConnection
    {
        public TeltaTroConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }
    }
}
