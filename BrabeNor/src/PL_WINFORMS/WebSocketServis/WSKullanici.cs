namespace MELVEREX.Entities.WebSocket
{
    /// <summary>
    /// A client of the WebSocket service, known by the id of its session.
    /// </summary>
    public class WSKullanici
    {
        public string SessionID { get; set; }
    }
}
