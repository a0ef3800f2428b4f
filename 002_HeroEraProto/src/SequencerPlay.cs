/*
 * Spawns sequencer prefabs from the resource pool and plays them, returning each one to its pool
 * when playback ends. GetSeq does the spawn, checks that the object has a USSequencer and loads
 * its prefab assets. It then points containers whose path starts with "./" at children of the
 * sequencer before handing it to the caller. The PlaySeq overloads built on GetSeq can lock user
 * input, reparent the sequencer, bind a target through SetSeqTarget and install a PlaybackFinished
 * handler that stops, despawns and reports completion. PlaySysSeq does the same for sequences
 * under "Seq/" in package "$" using the Temp pool. The USSequencer overload of PlaySeq plays an
 * existing instance without despawning it.
 */
using UnityEngine;
using System;

/// <summary>
/// 播放序列动画
/// </summary>
public class SequencerPlay {

	/// <summary>
	/// 获取序列动画
	/// </summary>
	/// <param name="pkgName"></param>
	/// <param name="seqName"></param>
	/// <param name="onGet"></param>
	/// <param name="poolType"></param>
	public static void GetSeq(string pkgName, string seqName, System.Action<USSequencer> onGet = null, GamePoolType poolType = GamePoolType.Temp) {
		// Spawning reports back through a callback, so every result reaches onGet rather than a
		// return value; each failure path hands onGet null so callers waiting on it still proceed.
		ResourceMgr.Instance.SpawnByPool(pkgName, seqName, (GameObject go) => {
			if (go == null) {
				Logger.LogError("Get Seq[pkg:{0}, name:{1}] is null!", pkgName, seqName);
				if (onGet != null) {
					onGet(null);
				}
				return;
			}

			Main.ReplaceDefFont(go);

			USSequencer seq = go.GetComponent<USSequencer>();
			// A spawned object without a USSequencer goes back to the pool and onGet receives
			// null, as on a failed spawn.
			if (!seq) {
				ResourceMgr.Instance.DespawnByPool(go, poolType);
				if (onGet != null) {
					onGet(null);
				}
				return;
			}

			// 加载预制件
			Utils.Instance.LoadPrefabAsset(seq.gameObject, () => {
				if (onGet != null) {
					for (int i = 0; i < seq.TimelineContainers.Length; ++i) {
						USTimelineContainer container = seq.TimelineContainers[i];
						// Example: "./Body/Arm" splits into [".", "Body", "Arm"]; the first part
						// is ".", so Substring(2) gives "Body/Arm", which is searched under the
						// sequencer's own transform. Backslashes split too, so ".\Body" resolves
						// the same way, while paths not starting with "." are left untouched.
						string[] names = container.affectedObjectPath.Split(new char[] { '/', '\\' });
						if (names[0] == ".") {
							string path = container.affectedObjectPath.Substring(2);
							// FindChild returns null when no child matches, so the container then
							// has no affected object.
							Transform child = seq.transform.FindChild(path);
							container.AffectedObject = child;
						}
					}
					onGet(seq);
				}
			});
		}, poolType);
	}

	/// <summary>
	/// 播放序列动画
	/// </summary>
	/// <param name="pkgName"></param>
	/// <param name="seqName"></param>
	/// <param name="onFinish"></param>
	/// <param name="onLoad"></param>
	/// <param name="parent"></param>
	/// <param name="exceptUserInput"></param>
	public static void PlaySeq(string pkgName, string seqName, GamePoolType poolType, Transform parent, VoidCallback onFinish = null, System.Action<USSequencer> onLoad = null, bool exceptUserInput = false, System.Action<string> onTrigger = null) {
		// Forwards with a null target, so no container is rebound by SetSeqTarget.
		PlaySeq(pkgName, seqName, null, poolType, parent, onFinish, onLoad, exceptUserInput, onTrigger);
	}

	/// <summary>
	/// 播放序列动画
	/// </summary>
	/// <param name="pkgName"></param>
	/// <param name="seqName"></param>
	/// <param name="onFinish"></param>
	/// <param name="target"></param>
	/// <param name="onLoad"></param>
	/// <param name="parent"></param>
	/// <param name="exceptUserInput"></param>
	public static void PlaySeq(string pkgName, string seqName, Transform target, GamePoolType poolType, Transform parent = null, VoidCallback onFinish = null, System.Action<USSequencer> onLoad = null, bool exceptUserInput = false, System.Action<string> onTrigger = null) {
		// 需要屏蔽用户操作
		if (exceptUserInput) {
			// The lock is taken before the asynchronous load and released inside the callback, so
			// input stays blocked while the sequencer loads.
			Main.instance.MsgWaitingCollider(Main.LockKey.PlaySeq, true);
		}

		// 播放序列
		GetSeq(pkgName, seqName, (seq) => {
			// Any exception during setup is logged and onFinish still runs, so callers always get
			// a completion signal from this path.
			try {
				// 需要解除屏蔽用户操作
				if (exceptUserInput) {
					// Here the lock is lifted as soon as the sequencer arrives, before playback;
					// PlaySysSeq instead lifts it in PlaybackFinished.
					Main.instance.MsgWaitingCollider(Main.LockKey.PlaySeq, false);
				}

				// 获取清除对象
				if (!seq) {
					if (onFinish != null)
						onFinish();
					return;
				}

				Main.ReplaceDefFont(seq.gameObject);
				if (exceptUserInput && !seq.GetComponent<SeqLock>()) {
					seq.gameObject.AddComponent<SeqLock>();
				}

				// 将动画其添加到parent节点下
				if (parent) {
					seq.transform.parent = parent;
					seq.transform.localPosition = Vector3.zero;
					seq.transform.localRotation = Quaternion.identity;
					seq.transform.localScale = Vector3.one;
				}

				// 设置序列的Target
				if (target) {
					SetSeqTarget(seq, new Transform[] { target });
				}

				// onLoad sees the sequencer after parenting and target binding but before the
				// finish handler is set and playback starts, so it can adjust it first.
				if (onLoad != null) {
					onLoad(seq);
				}

				// Assigned on every play, replacing any handler left from an earlier use of this
				// pooled object; the object returns to the same poolType it was spawned from.
				seq.PlaybackFinished = () => {
					seq.Stop();
					ResourceMgr.Instance.DespawnByPool(seq.gameObject, poolType);
					if (null != onFinish) {
						onFinish();
					}
				};

                // Only the first USTriggerEvent found in the hierarchy receives the callback, and
                // a null onTrigger leaves its existing handler in place.
                USTriggerEvent trigger = seq.gameObject.GetComponentInChildren<USTriggerEvent>();
                if (trigger != null) {
                    if (onTrigger != null)
                        trigger.onTrigger = onTrigger;
                }

				// 已经播放的对象停止
				if (seq.IsPlaying) {
					seq.Stop();
				}

				seq.Play();
			} catch (Exception e) {
				Debug.LogException(e);
				if (onFinish != null)
					onFinish();
			}
		}, poolType);
	}

	/// <summary>
	/// 设置序列动画目标对象
	/// </summary>
	/// <param name="seq"></param>
	/// <param name="target"></param>
	static void SetSeqTarget(USSequencer seq, Transform[] target) {
		// Binds containers whose path is "@n" to target[n]. Example with one target: "@0" binds
		// target[0], while "@1" and "@x" are skipped. If nothing binds, the first container gets
		// target[0]. A null or empty array, or a null seq, changes nothing.
		if (target == null || seq == null || target.Length == 0) {
			return;
		}
		bool setted = false;
		foreach (var container in seq.TimelineContainers) {
			string path = container.affectedObjectPath;
			path.Trim();
			if (path.StartsWith("@")) {
				path = path.Substring(1);
				int index = -1;
				if (int.TryParse(path, out index)) {
					if (index >= 0 && index < target.Length) {
						container.AffectedObject = target[index];
						setted = true;
					}
				}
			}
		}
		if (!setted) {
			if (seq.TimelineContainers.Length > 0) {
				seq.TimelineContainers[0].AffectedObject = target[0];
			}
		}
	}

	/// <summary>
	/// 播放系统序列动画
	/// </summary>
	/// <param name="seqName"></param>
	/// <param name="onFinish"></param>
	/// <param name="target"></param>
	/// <param name="loaded"></param>
	public static void PlaySysSeq(string seqName, Transform target = null, Transform parent = null, VoidCallback onFinish = null, System.Action<USSequencer> loaded = null, bool exceptUserInput = false) {
		// The whole body is inside a try, so a failure anywhere logs, releases the input lock and
		// calls onFinish.
		try {
			// 需要屏蔽用户操作
			if (exceptUserInput) {
				Main.instance.MsgWaitingCollider(Main.LockKey.PlaySeq, true);
			}

			// 播放系统动画路径
			string path = string.Format("Seq/{0}", seqName);
			USSequencer seq = null;
			GameObject retGO = null;
			ResourceMgr.Instance.SpawnByPool("$", path, (GameObject ret) => {
				retGO = ret;
			}, GamePoolType.Temp);

			// retGO is read right after SpawnByPool returns, so only a callback that has already
			// run is seen; otherwise seq stays null and the failure branch below runs.
			if (retGO != null)
				seq = retGO.GetComponent<USSequencer>();

			// 将动画其添加到parent节点下
			if (seq && parent) {
				seq.transform.parent = parent;
				seq.transform.localPosition = Vector3.zero;
				seq.transform.localRotation = Quaternion.identity;
				seq.transform.localScale = Vector3.one;
				// The object is activated only when a parent is given.
				seq.gameObject.SetActive(true);
			}

			if (seq != null)
				Main.ReplaceDefFont(seq.gameObject);
			// 加载完成时执行回调
			if (loaded != null) {
				// loaded is called even with a null seq, and before the stop, target and finish
				// setup below.
				loaded(seq);
			}

			// Without a sequencer, the lock is released and onFinish runs at once.
			if (!seq) {
				// 需要解除屏蔽用户操作
				if (exceptUserInput) {
					Main.instance.MsgWaitingCollider(Main.LockKey.PlaySeq, false);
				}

				if (onFinish != null)
					onFinish();
				return;
			}

			// 已经播放的对象停止
			if (seq.IsPlaying) {
				seq.Stop();
			}

			if (exceptUserInput && !seq.GetComponent<SeqLock>()) {
				seq.gameObject.AddComponent<SeqLock>();
			}

			// 设置序列的Target
			if (target) {
				SetSeqTarget(seq, new Transform[] { target });
			}

			// 放在最后可以把序列改变的数据回复
			seq.PlaybackFinished = () => {
				// 需要解除屏蔽用户操作
				if (exceptUserInput) {
					Main.instance.MsgWaitingCollider(Main.LockKey.PlaySeq, false);
				}
				seq.Stop();
				ResourceMgr.Instance.DespawnByPool(seq.gameObject, GamePoolType.Temp);
				if (null != onFinish) {
					onFinish();
				}
			};

			// 干干净净的从头播开始
			seq.Play();
		} catch (Exception e) {
			Debug.LogException(e);

			// 需要解除屏蔽用户操作
			if (exceptUserInput) {
				Main.instance.MsgWaitingCollider(Main.LockKey.PlaySeq, false);
			}

			if (onFinish != null)
				onFinish();
		}
	}

	/// <summary>
	/// 播放序列动画
	/// </summary>
	/// <param name="seq"></param>
	/// <param name="OnFinish"></param>
	public static void PlaySeq(USSequencer seq, VoidCallback OnFinish = null) {
		// Plays a sequencer the caller already holds; a null one finishes at once.
		if (!seq) {
			if (OnFinish != null)
				OnFinish();
			return;
		}
		// 已经播放的对象停止
		if (seq.IsPlaying) {
			seq.Stop();
		}
		// The finish handler only stops the sequencer and never despawns it, so the caller keeps
		// ownership of the object.
		seq.PlaybackFinished = () => {
			seq.Stop();
			if (null != OnFinish) {
				OnFinish();
			}
		};

		seq.Play();
	}
}
