/*
 * Singleton that keeps linked lists of registered projectiles and creatures; both lists exist only
 * after Init has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProjectileManager : Singleton<ProjectileManager>
{
	private LinkedList<Projectile> _projectiles;
	private LinkedList<CreatureController> _creatures;

	public void Register(Projectile projectile)
	{
		_projectiles.AddLast(projectile);
	}

	public void Register(CreatureController creature)
	{
		_creatures.AddLast(creature);
	}
	
	public void Unregister(Projectile projectile)
	{
		// Remove drops only the first matching node, so an item registered twice stays listed
		// once.
		_projectiles.Remove(projectile);
	}

	public void Unregister(CreatureController creature)
	{
		_creatures.Remove(creature);
	}
	
	protected override void Init()
	{
		_projectiles = new LinkedList<Projectile>();
		_creatures = new LinkedList<CreatureController>();
	}
}
