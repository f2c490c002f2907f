using System;
using PWLib.Astro;

namespace PWI4Core
{
    /// <summary>What the core asks of the program's window: telling and asking the user, and centring the sky chart.</summary>
    public interface UserInterface
    {
        void NotifyUser(string notification);

        /// <summary>Asks a yes/no question; the answer comes through the callback.</summary>
        void AskUserQuestion(string question, string questionType, Action<bool> callback);

        /// <summary>Shows a message that stays until destroyed by its handle.</summary>
        void CreateNotification(string message, out int handle);

        void DestroyNotification(int handle);

        void DestroyAllNotifications();

        void CenterTelescope();

        void CenterRaDec(RaDec raDec);
    }
}
