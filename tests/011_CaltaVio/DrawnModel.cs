using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using FactoriesCommon;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;

namespace Tests.Factories
{
    /// <summary>
    /// A model drawn on one page of the designer with a loaded factory: artifacts made from the
    /// factory's descriptors (an aggregator where the artifact aggregates one), links checked by
    /// the factory as the relation sprite does on connecting, and kept, joined to both ends, only
    /// when the factory accepts them.
    /// </summary>
    public class DrawnModel
    {
        public readonly FactoryLoader Loader = new FactoryLoader();
        public readonly DrawingSurface Surface = new DrawingSurface();
        readonly string factory;

        public DrawnModel(string factory)
        {
            this.factory = factory;
            Loader.LoadFactory(factory);
            Surface.diagram.spriteName = "Page1";
            Surface.diagram.addNodeToTree();
        }

        public SpriteTreeView Tree { get { return Surface.diagram.tree; } }

        public Sprite Draw(string type, string name)
        {
            FactoryArtifact artifact = Loader.GetFactoryArtifact("CaltaVio." + type);
            FactoryArtifact aggregated = Loader.GetAggregatedArtifact("CaltaVio." + type);
            Sprite sprite = aggregated == null ? (Sprite)new ArtifactSprite(artifact) : new ArtifactAggregatorSprite(artifact, aggregated);
            sprite.Name = name;
            Surface.diagram.addPreparedSprite(sprite);
            return sprite;
        }

        /// <summary>The factory's answer: the relation type made, or null when refused.</summary>
        public string Link(string type, Sprite source, Sprite dest)
        {
            ArtifactRelationSprite link = new ArtifactRelationSprite(Surface);
            link.LoadData(Loader.GetFactoryRelation("CaltaVio." + type));
            link.relationData.relation.factoryLoader = Loader;
            ArtifactSpriteData src = source.GetMainArtifact().artifactData;
            ArtifactSpriteData dst = dest.GetMainArtifact().artifactData;
            link.relationData.sourceArtifactData = src;
            link.relationData.destinationArtifactData = dst;
            string answer = link.relationData.relation.IsCreationLegal(link.relationData, src, dst);
            if (answer != null)
            {
                link.relationData.isConfirmed = true;
                link.relationData.relation = link.relationData.relation.GetRelation(answer);
                link.LoadData(link.relationData.relation);
                link.LoadData();
                src.relations.AddIfNotExists(link);
                dst.relations.AddIfNotExists(link);
                Surface.diagram.addPreparedSprite(link);
            }
            return answer;
        }

        /// <summary>The factory's GetSysDic with the given arguments after the tree, as a template calls it.</summary>
        public object SysDic(params object[] args)
        {
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == factory);
            Type t = assembly.GetType("CaltaVio.FactorySystemDictionary");
            object[] all = new object[] { Tree }.Concat(args).ToArray();
            MethodInfo m = t.GetMethods().First(x => x.Name == "GetSysDic" && x.GetParameters().Length == all.Length);
            return m.Invoke(Activator.CreateInstance(t), all);
        }

        /// <summary>A member of a template-facing object: a property, or an item of a collection by index.</summary>
        public static object Get(object o, string member, int index = -1)
        {
            object value = o.GetType().GetProperty(member).GetValue(o, null);
            return index < 0 ? value : ((IList)value)[index];
        }

        public static int Count(object o, string member)
        {
            return ((ICollection)Get(o, member)).Count;
        }
    }
}
