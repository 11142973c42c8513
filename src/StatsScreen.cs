/*
 * Singleton stats screen shown at the end of a run. Show activates it, hides every entry and
 * starts a coroutine. The coroutine reads the run's stats and the saved money, slides the six
 * entries in one after another, counts each one up in turn, then adds the pebbles to saved money
 * and counts the total up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StatsScreen : Singleton<StatsScreen>
{
  private const float _offsetZ = 1.0f;

  public StampManager _stampManager;

  private StatsEntry _distance;
  private StatsEntry _height;
  private StatsEntry _speed;
  private StatsEntry _pebbles;
  private StatsEntry _gained;
  private StatsEntry _total;
  private StatsEntry[] _stats;

  protected override void Init()
  {
    base.Init();

    _distance = transform.Find("Distance").GetComponent<StatsEntry>();
    _height = transform.Find("Height").GetComponent<StatsEntry>();
    _speed = transform.Find("Speed").GetComponent<StatsEntry>();
    _pebbles = transform.Find("Pebbles").GetComponent<StatsEntry>();
    // _gained is read from the child named Total, and _total from the child named Pebbles_Total.
    _gained = transform.Find("Total").GetComponent<StatsEntry>();
    _total = transform.Find("Pebbles_Total").GetComponent<StatsEntry>();

    _stats = new StatsEntry[] { _distance, _height, _speed, _pebbles, _gained, _total };
  }

  public void Show()
  {
    gameObject.SetActive(true);
    foreach (StatsEntry s in _stats)
    {
      s.Hide();
    }

    StartCoroutine(AnimateStatsIn());
  }

  IEnumerator AnimateStatsIn()
  {
    Debug.Log("AnimateStatsIn");
    // All values are read and rounded up once, before money is added, so total is the balance from
    // before this run.
    int distance = Mathf.CeilToInt(GameStatsManager.Instance.Distance);
    int height = Mathf.CeilToInt(GameStatsManager.Instance.Height);
    int speed = Mathf.CeilToInt(GameStatsManager.Instance.TopSpeed);
    int pebbles = Mathf.CeilToInt(GameStatsManager.Instance.PebblesPicked);
    // The gain equals the pebbles picked.
    int gained = pebbles;
    int total = Mathf.CeilToInt(PersistenceManager.Instance.Money);

    yield return new WaitForSeconds(0.1f);

    {
      // Each entry is placed at z 1 and shown, then passed to iTween.MoveFrom with from and to
      // positions that differ only in x, over 0.4 s with sine ease-out.
      _distance.transform.localPosition = new Vector3(_distance.transform.localPosition.x, _distance.transform.localPosition.y, _offsetZ);
      _distance.Show();
      Hashtable args = new Hashtable();
      args.Add("from", _distance.transform.localPosition);
      args.Add("to", new Vector3(0.0f, _distance.transform.localPosition.y, _offsetZ));
      args.Add("time", 0.4f);
      args.Add("easetype", iTween.EaseType.easeOutSine);

      iTween.MoveFrom(_distance.gameObject, args);
    }
    {
      // Entries appear 0.3 s apart, and the last one waits 0.4 s.
      yield return new WaitForSeconds(0.3f);
      _height.transform.localPosition = new Vector3(_height.transform.localPosition.x, _height.transform.localPosition.y, _offsetZ);
      _height.Show();
      Hashtable args = new Hashtable();
      args.Add("from", _height.transform.localPosition);
      args.Add("to", new Vector3(0.0f, _height.transform.localPosition.y, _offsetZ));
      args.Add("time", 0.4f);
      args.Add("easetype", iTween.EaseType.easeOutSine);
      iTween.MoveFrom(_height.gameObject, args);
    }
    {
      yield return new WaitForSeconds(0.3f);
      _speed.transform.localPosition = new Vector3(_speed.transform.localPosition.x, _speed.transform.localPosition.y, _offsetZ);
      _speed.Show();
      Hashtable args = new Hashtable();
      args.Add("from", _speed.transform.localPosition);
      args.Add("to", new Vector3(0.0f, _speed.transform.localPosition.y, _offsetZ));
      args.Add("time", 0.4f);
      args.Add("easetype", iTween.EaseType.easeOutSine);
      iTween.MoveFrom(_speed.gameObject, args);
    }
    {
      yield return new WaitForSeconds(0.3f);
      _pebbles.transform.localPosition = new Vector3(_pebbles.transform.localPosition.x, _pebbles.transform.localPosition.y, _offsetZ);
      _pebbles.Show();
      Hashtable args = new Hashtable();
      args.Add("from", _pebbles.transform.localPosition);
      args.Add("to", new Vector3(0.0f, _pebbles.transform.localPosition.y, _offsetZ));
      args.Add("time", 0.4f);
      args.Add("easetype", iTween.EaseType.easeOutSine);
      iTween.MoveFrom(_pebbles.gameObject, args);
    }
    {
      yield return new WaitForSeconds(0.3f);
      _gained.transform.localPosition = new Vector3(_gained.transform.localPosition.x, _gained.transform.localPosition.y, _offsetZ);
      _gained.Show();
      Hashtable args = new Hashtable();
      args.Add("from", _gained.transform.localPosition);
      args.Add("to", new Vector3(0.0f, _gained.transform.localPosition.y, _offsetZ));
      args.Add("time", 0.4f);
      args.Add("easetype", iTween.EaseType.easeOutSine);
      iTween.MoveFrom(_gained.gameObject, args);
    }

    {
      yield return new WaitForSeconds(0.4f);
      _total.transform.localPosition = new Vector3(_total.transform.localPosition.x, _total.transform.localPosition.y, _offsetZ);
      _total.Show();
      Hashtable args = new Hashtable();
      args.Add("from", _total.transform.localPosition);
      args.Add("to", new Vector3(0.0f, _total.transform.localPosition.y, _offsetZ));
      args.Add("time", 0.4f);
      args.Add("easetype", iTween.EaseType.easeOutSine);
      iTween.MoveFrom(_total.gameObject, args);
    }

    // Counters start 1.6 s apart and each counts for 0.4 s, so every count finishes before the
    // next begins.
    yield return new WaitForSeconds(1.6f);
    _distance.AnimateTo(distance, 0.4f);
    yield return new WaitForSeconds(1.6f);
    _height.AnimateTo(height, 0.4f);
    yield return new WaitForSeconds(1.6f);
    _speed.AnimateTo(speed, 0.4f);
    yield return new WaitForSeconds(1.6f);
    _pebbles.AnimateTo(pebbles, 0.4f);
    yield return new WaitForSeconds(1.6f);
    _gained.AnimateTo(gained, 0.4f);

    {
      // The money is added and saved before the total starts animating, so the saved balance does
      // not depend on the animation.
      PersistenceManager.Instance.Money += pebbles;
      PersistenceManager.Instance.Save();
      // The loop calls AnimateTo and then waits 0.6 s, longer than the 0.5 s Duration, so it runs
      // once with Lerp near 0. For example, a total of 1000 with 50 pebbles shows 1000, and the
      // final call counts to 1050.
      Duration d = new Duration(0.5f);
      while (d.Active())
      {
        _total.AnimateTo((int)(total + d.Lerp() * pebbles), 0.6f);
        yield return new WaitForSeconds(0.6f);
      }
      _total.AnimateTo(total + pebbles, 0.6f);
      yield return new WaitForSeconds(0.6f);
    }

    yield return new WaitForSeconds(0.5f);
  }
}
