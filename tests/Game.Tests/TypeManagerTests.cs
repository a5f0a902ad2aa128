/*
 * Checks that TypeManager finds classes by the key on their attribute. Init caches concrete
 * StagePanelBase subclasses tagged with KeyNameAttribute. InitTypeCache does the same for any base
 * type, attribute type and key selector. The tagged, untagged and abstract test classes mark which
 * types get into the cache, and TryGetInstance builds objects from cached types.
 */
using System;
using System.Linq;
using System.Reflection;
using MineNix;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Concrete and tagged, so Init caches it under this key.
    /// </summary>
    [KeyName("managersTestStage")]
    public class TaggedTestStage : StagePanelBase { }

    /// <summary>
    /// Has no attribute, so it stays out of the cache even under its own class name.
    /// </summary>
    public class UntaggedTestStage : StagePanelBase { }

    /// <summary>
    /// Tagged but abstract, so it is skipped because it cannot be instantiated.
    /// </summary>
    [KeyName("managersAbstractStage")]
    public abstract class AbstractTestStage : StagePanelBase { }

    /// <summary>
    /// Tagged with the second attribute type on the other base class, so only InitTypeCache for
    /// ModuleBoundBase can find it.
    /// </summary>
    [KeyNameAttribute2("managersTestBound")]
    public class TaggedTestBound : ModuleBoundBase { }

    /// <summary>TypeManager's cache of tagged classes, keyed by the name on their attribute.</summary>
    public class TypeManagerTests : Player
    {
        [Fact]
        public void InitFindsEveryTaggedConcreteStageByItsKey()
        {
            var mgr = ManagerBase<TypeManager>.Instance();
            mgr.Init();

            Assert.True(mgr.TryGetCachedType<StagePanelBase>("managersTestStage", out var type));
            Assert.Equal(typeof(TaggedTestStage), type);
            Assert.False(mgr.TryGetCachedType<StagePanelBase>("managersAbstractStage", out _));
            Assert.False(mgr.TryGetCachedType<StagePanelBase>(nameof(UntaggedTestStage), out _));
            Assert.False(mgr.TryGetCachedType<StagePanelBase>("no such key", out _));

            // The project's own tagged stages are found too, each under its key.
            var tagged = typeof(StagePanelBase).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(StagePanelBase)) && !t.IsAbstract)
                .Select(t => (t, a: t.GetCustomAttribute<KeyNameAttribute>()))
                .Where(x => x.a != null);
            // Every concrete, tagged StagePanelBase in the project's assembly must be found under
            // its own key. A key used by two classes would still pass as long as the found type
            // carries that key.
            foreach (var (t, a) in tagged)
            {
                Assert.True(mgr.TryGetCachedType<StagePanelBase>(a.KeyName, out var found));
                Assert.True(found.IsSubclassOf(typeof(StagePanelBase)));
                Assert.Equal(a.KeyName, found.GetCustomAttribute<KeyNameAttribute>().KeyName);
            }
        }

        [Fact]
        public void AnInstanceIsMadeFromTheCachedType()
        {
            var mgr = ManagerBase<TypeManager>.Instance();
            mgr.Init();
            // The instance is created from the type cached under the key.
            Assert.True(mgr.TryGetInstance<StagePanelBase>("managersTestStage", out var stage));
            Assert.IsType<TaggedTestStage>(stage);
            Assert.False(mgr.TryGetInstance<StagePanelBase>("no such key", out var none));
            // On a miss the out value is null.
            Assert.Null(none);
        }

        [Fact]
        public void ABaseTypeIsCachedOnceAndAClearedCacheStaysEmpty()
        {
            var mgr = ManagerBase<TypeManager>.Instance();
            // The lookup fails until InitTypeCache has been run for this base type.
            Assert.False(mgr.TryGetCachedType<ModuleBoundBase>("managersTestBound", out _));

            // The selector maps each found type and its attribute to the cache key.
            mgr.InitTypeCache<ModuleBoundBase, KeyNameAttribute2>((type, attribute) => attribute.KeyName);
            Assert.True(mgr.TryGetCachedType<ModuleBoundBase>("managersTestBound", out var type));
            Assert.Equal(typeof(TaggedTestBound), type);

            mgr.ClearTypeCache<ModuleBoundBase>();
            mgr.InitTypeCache<ModuleBoundBase, KeyNameAttribute2>((t, attribute) => attribute.KeyName);
            // After ClearTypeCache, a second InitTypeCache for the same base type does not refill
            // the cache, so each base type is scanned only once.
            Assert.False(mgr.TryGetCachedType<ModuleBoundBase>("managersTestBound", out _));
        }
    }
}
