using DevExpress.Xpo;

namespace IxleRa.EVRANO.CommonApp.Platform.BO
{
    /// <summary>
    /// Base class of the platform's business objects. It keeps the session it was made in.
    /// </summary>
    public abstract class BasicObject
    {
        protected BasicObject(Session session)
        {
            Session = session;
        }

        public Session Session { get; }
    }
}
