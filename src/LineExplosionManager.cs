/*
 * Singleton that makes lines burst. Init clones two effect prefabs into 16 inactive emitter pairs.
 * ExplodeLine starts one coroutine per line point. Each coroutine shows a Kaboom popup and takes
 * the next emitter pair in round-robin order. That pair emits at the point for 0.5 s, is left
 * active 1 s more, and is then deactivated.
 */
using UnityEngine;
using System.Collections;

internal class LineExplosionManager : Singleton<LineExplosionManager>
{
	private const int _numberOfEmitters = 16;
	public Transform _lineExplosionFX1;
	public Transform _lineExplosionFX2;
	private ParticleEmitter[] _emitters1;
	private ParticleEmitter[] _emitters2;
	private int _emitterIndex = 0;

	protected override void Init()
	{
		// The prefabs are cloned once and deactivated so that the 16 copies made from them start
		// inactive.
		GameObject emitterInstance1 = GameObject.Instantiate(_lineExplosionFX1.gameObject) as GameObject;
		GameObject emitterInstance2 = GameObject.Instantiate(_lineExplosionFX2.gameObject) as GameObject;
		emitterInstance1.SetActive(false);
		emitterInstance2.SetActive(false);
		_emitters1 = new ParticleEmitter[_numberOfEmitters];
		_emitters2 = new ParticleEmitter[_numberOfEmitters];
		for(int i = 0; i < _numberOfEmitters; ++i)
		{
			GameObject emitter1 = GameObject.Instantiate(emitterInstance1) as GameObject;
			GameObject emitter2 = GameObject.Instantiate(emitterInstance2) as GameObject;
			_emitters1[i] = emitter1.particleEmitter;
			_emitters2[i] = emitter2.particleEmitter; 
			emitter1.SetActive(false);
			emitter2.SetActive(false);
		}
	}
	
	/// <summary>
	/// Every point of the line bursts.
	/// </summary>
	public void ExplodeLine(Line line)
	{
		// Each point gets its own coroutine, so all bursts start in the same frame.
		for(LinePoint point = line.GetFirstPoint(); point; point = point.GetNext())
		{
			StartCoroutine(ExplodePoint(point.transform.position));
		}
	}

	private IEnumerator Kaboom(Vector3 p)
	{
		FuckYeahManager.Instance.Show(FuckYeah.Kaboom, 1.0f, p, 1.0f);
		yield break;
	}

	private IEnumerator ExplodePoint(Vector3 p)
	{
		// The burst is placed 0.1 past the manager's own z.
		p.z = transform.position.z + 0.1f;
		StartCoroutine("Kaboom", p);

		int index = _emitterIndex;
		// Pairs are used round robin, so the 17th point in flight reuses pair 0 while that pair's
		// earlier burst may still be running.
		_emitterIndex = (_emitterIndex + 1) % _numberOfEmitters;
		_emitters1[index].transform.position = p;
		_emitters1[index].emit = true;
		_emitters1[index].gameObject.SetActive(true); 
		_emitters2[index].transform.position = p;
		_emitters2[index].emit = true;
		_emitters2[index].gameObject.SetActive(true);
		
		float delay = 0.5f;
		// The pair emits for 0.5 s, then stops emitting and has 1 s more before its objects are
		// deactivated.
		yield return new WaitForSeconds(delay);

		_emitters1[index].emit = false;
		_emitters2[index].emit = false;

		delay = 1f;
		yield return new WaitForSeconds(delay);

		_emitters1[index].gameObject.SetActive(false);
		_emitters2[index].gameObject.SetActive(false);
	}
}
