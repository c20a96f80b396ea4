/*
 * Declares game state control: querying the current and next ENMGameState, requesting transitions,
 * ending map loading, and weighting and reporting loading progress for each LoadDataType.
 */
namespace CyteTia
{
    public interface IGameState
    {
        ENMGameState GetCurGameState();
        ENMGameState GetNextGameState();
        void OnStateTransitionActionDone(float progress);
        /// <summary>
        /// initVar defaults to 0 and hasLoadingScene defaults to true.
        /// </summary>
        void TransitGameStateTo(ENMGameState estate, int initVar = 0, bool hasLoadingScene = true);
        void EndLoadingMap();
        bool IsSceneTransition();

        /// <summary>
        /// Each LoadDataType is registered with a float weight, and SetLoadingDataPercentage then
        /// reports progress for that same type.
        /// </summary>
        void RegisterLoadingDataType(LoadDataType type, float weight);
        void UnRegisterLoadingDataType(LoadDataType type);
        void SetLoadingDataPercentage(LoadDataType type, float percentage);
    }
}
