/*
 * Base for modules that store a DataManager via Attach and find other modules through it.
 */
using MineNix;

public abstract class ModuleBase
{
    public virtual void Run() { }

    private MineNix.DataManager dataManager;

    public virtual void Attach(MineNix.DataManager manager)
    {
        dataManager = manager;
    }

    /// <summary>
    /// Needs Attach to have run first, since it reads the stored dataManager.
    /// </summary>
    public T ResolveModule<T>() where T : ModuleBase => dataManager.GetModule<T>();
}
