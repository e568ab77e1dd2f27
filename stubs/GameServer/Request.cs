// Stand-in for the game's servers: one request the stand-in received, kept in its log.
namespace GameServer
{
    public class Request
    {
        // "web", "policy" or "game"
        public string Kind;
        // web: the path and the body sent
        public string Path;
        public string Body;
        // game: the session, the message number and the whole message
        public int Session;
        public short MsgNO;
        public byte[] Data;

        public override string ToString()
        {
            if (Kind == "web") return "web " + Path + " " + Body;
            if (Kind == "game") return "game " + MsgNO + " session " + Session;
            return Kind;
        }
    }
}
