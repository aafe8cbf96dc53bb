// placeholder: replaced by the card stand-in
namespace SmcCardStub
{
    public class CardServer
    {
        public CardServer(int port) { Port = port; }
        public int Port { get; }
        public void Start() { }
        public void Stop() { }
    }
    static class Program { static void Main(string[] args) { } }
}
