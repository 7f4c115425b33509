// Stand-in for Unity's scene management, which AdsManager only names.
namespace UnityEngine.SceneManagement;
