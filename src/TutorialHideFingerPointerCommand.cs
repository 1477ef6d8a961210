/*
 * Returns the hand stored in the tutorial model to the object pool under "Hand", the same key
 * SetUp takes it from.
 */
using Command;
using IoC;

public class TutorialHideFingerPointerCommand : ICommand
{
    [Inject]
    public TutorialModel tutorialModel { private get; set; }

    [Inject]
    public ObjectPoolModel objectPoolModel { private get; set; }

    public void Execute()
    {
        objectPoolModel.PoolObject(tutorialModel.pointer, "Hand");
    }
}
