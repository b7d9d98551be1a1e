/// \namespace DRADEZA
namespace DRADEZA
{
    /// \interface IPlugin IPlugin.cs "DRADEZA/IPlugin.cs"
    /// Interface reprenant les fonctionnalités de base d'un plugin Observer
    public interface IPlugin
    {
        /// Retourne une description du plugin
        /// \return description du plugin
        string getInfo();

        /// Retourne le numéro de version du plugin
        /// \return version du plugin
        string getVersion();

        /// Retourne la date de dernière modification du plugin
        /// \return date de dernière modification du plugin
        string getLastModificationDate();

        /// Créer l'interface de configuration des infos attribuées aux documents
        void createInfoUI();

        /// Créer l'interface de configuration des options d'administration du plugin
        void createAdminUI();

        /// Créer l'interface de visualisation des options depuis lesquelles le plugin s'éxécute
        void createExecutionUI();

        /// Indique si le plugin est administré via l'interface d'administration
        /// \return true si le plugin et administré, false sinon
        bool isAdministrated();

        /// Démmarre l'éxécution du plugin
        void start();

        /// Démmarre l'éxécution du plugin avec la documentQueue indiquée en paramètre
        /// \param documentQueue liste des documents (retournée par référence)
        void start(ref DocumentQueue documentQueue);

        /// Arrête l'éxécution du plugin
        void stop();

        /// Méthode appelée immédiatement après l'activation du plugin
        void afterActivation();

        /// Méthode appelée immédiatement après la désactivation du plugin
        void afterDesactivation();
    }
}
