/*
 * Wraps one ContainerSprite and, when constructed, sorts its sprites into eight typed collections:
 * six artifact kinds chosen by each artifact's Type string, and two relation kinds chosen by the
 * relation sprite's own Type. Each collection gets its own pass over containerData.sprites, so
 * sprites keep their container order within a collection, and a sprite whose type matches no kind
 * is left out of every collection. The collections are filled only in the constructor, so sprites
 * added to the container afterwards do not appear in them, while Name is read from the container
 * on every call.
 */
namespace CaltaVio
{
using System;
using SpritesLibrary;
using FactoriesCommon;

/// <summary>
/// Summary description for DalrorenFileInterface.
/// </summary>

public class DalrorenFileInterface
{

	/// <summary>
	/// Source of every sprite sorted below; kept so that Name can read from it later.
	/// </summary>
	private ContainerSprite containerData;
	
	private ActorCollection _Actors;
	private ConceptCollection _Concepts;
	private ConceptDetailsCollection _ConceptDetailss;
	private RequirementCollection _Requirements;
	private SubRequirementCollection _SubRequirements;
	private UsecaseCollection _Usecases;
	private FlowCollection _Flows;
	private SubRelationCollection _SubRelations;

	public DalrorenFileInterface(SpritesLibrary.ContainerSprite containerData)
	{
		this.containerData = containerData;
		

		this._Actors = new ActorCollection();
		// Matching on the full runtime type name picks exact ArtifactSprite instances only; a
		// sprite of a class derived from ArtifactSprite reports its own type name and is skipped.
		foreach(Sprite temp in this.containerData.sprites)
		{
			if(temp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
			{
				// Case-sensitive string match: an artifact typed "actor" or "Actors" lands in no
				// collection.
				if(((ArtifactSprite)temp).artifactData.artifact.Type == "Actor")
				{
					ActorInterface tempInterface = new ActorInterface(((ArtifactSprite)temp).artifactData);
					this._Actors.Add( tempInterface);
				}
			}
		}

		this._Concepts = new ConceptCollection();
		foreach(Sprite temp in this.containerData.sprites)
		{
			if(temp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
			{
				if(((ArtifactSprite)temp).artifactData.artifact.Type == "Concept")
				{
					ConceptInterface tempInterface = new ConceptInterface(((ArtifactSprite)temp).artifactData);
					this._Concepts.Add( tempInterface);
				}
			}
		}

		// The field and property keep the doubled "ss" spelling, so callers must use
		// ConceptDetailss.
		this._ConceptDetailss = new ConceptDetailsCollection();
		foreach(Sprite temp in this.containerData.sprites)
		{
			if(temp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
			{
				if(((ArtifactSprite)temp).artifactData.artifact.Type == "ConceptDetails")
				{
					ConceptDetailsInterface tempInterface = new ConceptDetailsInterface(((ArtifactSprite)temp).artifactData);
					this._ConceptDetailss.Add( tempInterface);
				}
			}
		}

		this._Requirements = new RequirementCollection();
		foreach(Sprite temp in this.containerData.sprites)
		{
			if(temp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
			{
				if(((ArtifactSprite)temp).artifactData.artifact.Type == "Requirement")
				{
					RequirementInterface tempInterface = new RequirementInterface(((ArtifactSprite)temp).artifactData);
					this._Requirements.Add( tempInterface);
				}
			}
		}

		this._SubRequirements = new SubRequirementCollection();
		foreach(Sprite temp in this.containerData.sprites)
		{
			if(temp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
			{
				if(((ArtifactSprite)temp).artifactData.artifact.Type == "SubRequirement")
				{
					SubRequirementInterface tempInterface = new SubRequirementInterface(((ArtifactSprite)temp).artifactData);
					this._SubRequirements.Add( tempInterface);
				}
			}
		}

		this._Usecases = new UsecaseCollection();
		foreach(Sprite temp in this.containerData.sprites)
		{
			if(temp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
			{
				if(((ArtifactSprite)temp).artifactData.artifact.Type == "Usecase")
				{
					UsecaseInterface tempInterface = new UsecaseInterface(((ArtifactSprite)temp).artifactData);
					this._Usecases.Add( tempInterface);
				}
			}
		}
		
		// Relations are matched on ArtifactRelationSprite and on the sprite's own Type, not on
		// artifactData, and are wrapped through the one-argument constructor, so each
		// FlowInterface here carries no artifact of its own.
		this._Flows = new FlowCollection();
		foreach(Sprite temp in this.containerData.sprites)
		{
			if(temp.GetType().ToString().Equals("SpritesLibrary.ArtifactRelationSprite"))
			{
				if(((ArtifactRelationSprite)temp).Type == "Flow")
				{
					FlowInterface tempInterface = new FlowInterface(((ArtifactRelationSprite)temp).relationData);
					this._Flows.Add( tempInterface);
				}
			}
		}
		
		this._SubRelations = new SubRelationCollection();
		foreach(Sprite temp in this.containerData.sprites)
		{
			if(temp.GetType().ToString().Equals("SpritesLibrary.ArtifactRelationSprite"))
			{
				if(((ArtifactRelationSprite)temp).Type == "SubRelation")
				{
					SubRelationInterface tempInterface = new SubRelationInterface(((ArtifactRelationSprite)temp).relationData);
					this._SubRelations.Add( tempInterface);
				}
			}
		}
		
	}

	/// <summary>
	/// Read from the container on each call, so a renamed container shows its new name here.
	/// </summary>
	public string Name
	{
		get { return this.containerData.Name; }
	}

	/// <summary>
	/// Returns the same collection instance every time; anything a caller adds to it is seen by
	/// every later caller.
	/// </summary>
	public ActorCollection Actors
	{
		get { return this._Actors; } 
	}

	public ConceptCollection Concepts
	{
		get { return this._Concepts; } 
	}

	public ConceptDetailsCollection ConceptDetailss
	{
		get { return this._ConceptDetailss; } 
	}

	public RequirementCollection Requirements
	{
		get { return this._Requirements; } 
	}

	public SubRequirementCollection SubRequirements
	{
		get { return this._SubRequirements; } 
	}

	public UsecaseCollection Usecases
	{
		get { return this._Usecases; } 
	}

	public FlowCollection Flows
	{
		get { return this._Flows; } 
	}

	public SubRelationCollection SubRelations
	{
		get { return this._SubRelations; } 
	}
}
}
