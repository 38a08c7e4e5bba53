using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// What the header's activation label tells of the account: waiting for the server's answer,
    /// online, offline (no answer), or not activated.
    /// </summary>
    public enum ActivationInfoType
    {
        aitWaitingPingPong,
        aitOnline,
        aitOffline,
        aitNotActivated,
    }

    /// <summary>
    /// The header's label showing the account's state (ActivationInfoState) in the current language.
    /// </summary>
    public class ActivationLabel : Label
    {
        private ActivationInfoType state;

        public ActivationInfoType ActivationInfoState
        {
            get { return state; }
            set { state = value; translate(); }
        }

        public void translate()
        {
            switch (state)
            {
                case ActivationInfoType.aitWaitingPingPong: Text = Trans.T("Проверка соединения с сервером..."); break;
                case ActivationInfoType.aitOnline: Text = Trans.T("Программа активирована"); break;
                case ActivationInfoType.aitOffline: Text = Trans.T("Нет связи с сервером"); break;
                default: Text = Trans.T("Программа не активирована"); break;
            }
        }
    }
}
