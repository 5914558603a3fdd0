/*
 * Stores a many-to-many relation as a dictionary from each source key to its set of targets, plus
 * a separate set of orphan targets that no key links to. The Add methods link pairs and take each
 * linked target out of the orphan set; a tuple with a null source records an orphan instead. A
 * null argument to To or From asks for the orphans, or for the keys with no targets. Subset,
 * Intersect, Union, Except and Complement each build a new map. Enumeration yields one tuple per
 * key-target link, so orphans and keys with empty sets are not enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace MidaTra.RoleManagerTool.Data.Utils
{
	internal class RelMap<TFrom, TTo> : IRelMap<TFrom, TTo>
	{
		/// <summary>
		/// A key may map to an empty set, which means the key is known but linked to nothing.
		/// </summary>
		private Dictionary<TFrom, HashSet<TTo>> _map;
		/// <summary>
		/// Targets with no key. Add removes a target from here once it is linked, but the Remove
		/// methods never put targets back.
		/// </summary>
		private HashSet<TTo> _orphans;

		private RelMap(Dictionary<TFrom, HashSet<TTo>> map, HashSet<TTo> orphans)
		{
			_map = map;
			_orphans = orphans;
		}

		private RelMap(IEnumerable<KeyValuePair<TFrom, HashSet<TTo>>> kvs, IEnumerable<TTo> orphans)
			: this(kvs.ToDictionary(kv => kv.Key, kv => kv.Value), orphans.ToHashSet(true))
		{ }

		public RelMap()
		{
			_map = new Dictionary<TFrom, HashSet<TTo>>();
			_orphans = new HashSet<TTo>();
		}

		/// <summary>
		/// Each knownFrom becomes a key with an empty set and each knownTo starts as an orphan.
		/// Union and Except build on this, so linking pairs afterwards leaves only unlinked targets
		/// as orphans. A duplicate in knownFrom makes ToDictionary throw.
		/// </summary>
		public RelMap(IEnumerable<TFrom> knownFrom, IEnumerable<TTo> knownTo)
		{
			_map = knownFrom.ToDictionary(f => f, f => new HashSet<TTo>());
			_orphans = knownTo.ToHashSet<TTo>(true);
		}

		public RelMap(IEnumerable<Tuple<TFrom, TTo>> ts)
			: this()
		{
			Add(ts);
		}

		public RelMap(IEnumerable<TFrom> collection, Func<TFrom, IEnumerable<TTo>> relator)
			: this()
		{
			// The relator is called once per element, and a duplicate element makes Dictionary.Add
			// throw.
			collection.ForEach(from => _map.Add(from, new HashSet<TTo>(relator(from))));
		}

		/// <summary>
		/// A map holding a key with an empty set is not Empty.
		/// </summary>
		public bool Empty { get { return _map.Count + _orphans.Count == 0; } }

		/// <summary>
		/// Links every source to every target as a cross product. The result is true only if every
		/// pair was new: adding {a} x {x,y} when a-x already exists returns false, yet a-y is still
		/// added. On a null, pairs added before the throw remain.
		/// </summary>
		public bool Add(IEnumerable<TFrom> aFrom, IEnumerable<TTo> aTo)
		{
			bool result = true;
			aFrom.ForEach(from =>
				{
					if (from == null)
						throw new ArgumentNullException("[from] object cannot be null");

					HashSet<TTo> value = null;
					if (!_map.TryGetValue(from, out value))
					{
						value = new HashSet<TTo>();
						_map.Add(from, value);
					}

					aTo.ForEach(to =>
					{
						if (to == null)
							throw new ArgumentNullException("[to] object cannot be null");

						result &= value.Add(to);
						_orphans.Remove(to);
					});
				});

			return result;
		}

		public bool Add(IEnumerable<Tuple<TFrom, TTo>> tuples)
		{
			bool result = true;
			tuples.ForEach(tuple =>
				{
					// Tuple cases are (null,t), which makes t an orphan; (f,null), which registers
					// f with no targets; and (f,t), which links them.
					if (tuple.Item1 == null && tuple.Item2 == null)
						throw new ArgumentNullException("Both [from] and [to] objects cannot be null");

					// cannot have an orphan in [from]
					if (tuple.Item1 == null && tuple.Item2 != null)
					{
						_orphans.Add(tuple.Item2);
					}
					else
					{
						HashSet<TTo> value = null;
						if (!_map.TryGetValue(tuple.Item1, out value))
						{
							value = new HashSet<TTo>();
							_map.Add(tuple.Item1, value);
						}

						if (tuple.Item2 != null)
						{
							result &= value.Add(tuple.Item2);
							_orphans.Remove(tuple.Item2);
						}
					}
				});

			return result;
		}

		/// <summary>
		/// Keys left with no targets stay in the map, and removed targets are not returned to the
		/// orphan set.
		/// </summary>
		public bool Remove(IEnumerable<TFrom> aFrom, IEnumerable<TTo> aTo)
		{
			bool result = false;
			aFrom.ForEach(from =>
			{
				HashSet<TTo> value = null;
				if (!_map.TryGetValue(from, out value))
				{
					result = false;
					return;
				}

				aTo.ForEach(to =>
					{
						result |= value.Remove(to);
					});
			});

			return result;
		}

		public bool Remove(IEnumerable<Tuple<TFrom, TTo>> tuples)
		{
			bool result = false;
			tuples.ForEach(t =>
				{
					HashSet<TTo> value = null;
					if (!_map.TryGetValue(t.Item1, out value))
					{
						result = false;
						return;
					}
					result |= value.Remove(t.Item2);
				});

			return result;
		}

		/// <summary>
		/// The key's former targets are not added to the orphan set.
		/// </summary>
		public bool Remove(TFrom from)
		{
			return _map.Remove(from);
		}

		public bool Remove(TTo to)
		{
			bool result = false;
			var kvs = _map.Where(kv => kv.Value.Contains(to));
			kvs.ForEach(kv => result |= kv.Value.Remove(to));
			return result;
		}

		public IEnumerable<TFrom> From<Y>(Y to) where Y : TTo
		{
			// A null target returns the keys whose target set is empty, not keys linked to null.
			if (to == null)
				return _map.Where(kv => kv.Value.Count == 0).Select(kv => kv.Key).ToHashSet(true);

			var result = _map.Where(kv => kv.Value.Contains(to)).Select(kv => kv.Key).ToHashSet(true);
			return result.Count <= 0 ? new HashSet<TFrom>() : result;
		}

		public IEnumerable<TTo> To<X>(X from) where X : TFrom
		{
			// An unknown key yields a new empty set rather than null.
			if (from == null)
				return _orphans;

			HashSet<TTo> tos = null;
			_map.TryGetValue(from, out tos);
			return tos ?? new HashSet<TTo>();
		}

		public IRelMap<TFrom, TTo> Subset(Func<TFrom, bool> fromPredicate, Func<TTo, bool> toPredicate, bool strict = false)
		{
			// Keys are filtered by fromPredicate and each key's targets by toPredicate. With
			// a->{x} where toPredicate rejects x, strict drops a; otherwise a is kept with an
			// empty set. Orphans are filtered by toPredicate only.
			var filter = _map.Where(kv => fromPredicate(kv.Key));
			var mapper = filter.Select(kv => new KeyValuePair<TFrom, HashSet<TTo>>(kv.Key, kv.Value.Where(t => toPredicate(t)).ToHashSet(true)));
			var nonEmpty = mapper.Where(kv => kv.Value.Count > 0);
			return new RelMap<TFrom, TTo>(strict ? nonEmpty : mapper, _orphans.Where(o => toPredicate(o)));
		}

		public IEnumerator<Tuple<TFrom, TTo>> GetEnumerator()
		{
			Func<TFrom, HashSet<TTo>, IEnumerable<Tuple<TFrom, TTo>>> flattener =
				(f, ts) => ts.Select(t => new Tuple<TFrom, TTo>(f, t));
			return _map.SelectMany(fts => flattener(fts.Key, fts.Value)).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public HashSet<TFrom> AllFrom { get { return _map.Keys.ToHashSet(true); } }

		public HashSet<TTo> AllTo { get { return _map.Values.SelectMany(s => s).Concat(_orphans).ToHashSet(true); } }

		public IRelMap<TFrom, TTo> Intersect(IRelMap<TFrom, TTo> source)
		{
			RelMap<TFrom, TTo> result = new RelMap<TFrom, TTo>();
			var commonFrom = _map.Keys.Intersect(source.AllFrom);
			// this is possibly the best way to do this
			// if the ratio between commonFrom.Count and _map.Count is small, there are faster ways to do this
			commonFrom.ForEach(k =>
				{
					// A copy, so this map's own set is left unchanged.
					var toHash = new HashSet<TTo>(_map[k]);
					var toses = source.To<TFrom>(k).Where(to => toHash.Contains(to));
					toHash.IntersectWith(toses);
					result._map.Add(k, toHash);
				});

			// For a reference TFrom, default is null, so To returns the source's orphans.
			result._orphans = _orphans.Intersect(source.To<TFrom>(default(TFrom))).ToHashSet(true);
			return result;
		}

		public IRelMap<TFrom, TTo> Union(IRelMap<TFrom, TTo> source)
		{
			var unionFrom = source.AllFrom.Union(AllFrom);
			var unionTo = source.AllTo.Union(AllTo);

			// The result starts with every key and every target as an orphan. Adding both maps'
			// pairs then leaves only the targets linked in neither map as orphans.
			RelMap<TFrom, TTo> result = new RelMap<TFrom, TTo>(unionFrom, unionTo);
			result.Add(this);
			result.Add(source);
			return result;
		}

		public IRelMap<TFrom, TTo> Except(IRelMap<TFrom, TTo> other)
		{
			// Every key of this map stays in the result, even when subtraction empties its set.
			RelMap<TFrom, TTo> result = new RelMap<TFrom, TTo>(AllFrom, AllTo);
			result.Add(this);
			result._map.ForEach(kv =>
			{
				var toBeSubtracted = other.To<TFrom>(kv.Key);
				if (toBeSubtracted != null)
					kv.Value.ExceptWith(toBeSubtracted);
			});

			return result;
		}

		/// <summary>
		/// Subtracts this map from the full AllFrom x AllTo product. For keys {a,b}, link a-x and
		/// orphan y, the result is a-&gt;{y} and b-&gt;{x,y}, with no orphans.
		/// </summary>
		public IRelMap<TFrom, TTo> Complement { get { var allTo = this.AllTo; return new RelMap<TFrom, TTo>(this.AllFrom, f => allTo).Except(this); } }

		public override int GetHashCode()
		{
			return this._map.Aggregate(0, (sum1, kv) =>
				sum1 ^ kv.Key.GetHashCode() ^ kv.Value.Aggregate(0, (sum2, to) => sum2 ^ to.GetHashCode()))
				^ this._orphans.Aggregate(0, (sum3, to) => sum3 & to.GetHashCode());
		}

		/// <summary>
		/// Keys are compared in sorted order, so TFrom needs a default ordering. A key with an
		/// empty set still counts, so an extra empty key makes two maps unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is RelMap<TFrom, TTo>))
			{
				return false;
			}

			var rhs = obj as RelMap<TFrom, TTo>;

			return this._map.OrderBy(kv => kv.Key).SequenceEqual(
				rhs._map.OrderBy(kv => kv.Key),
					new LambdaEqualityComparer<KeyValuePair<TFrom, HashSet<TTo>>>(
						(kv1, kv2) => kv1.Key.Equals(kv2.Key) && kv1.Value.Equivalent(kv2.Value)))
				&&
						this._orphans.Equivalent(rhs._orphans);
		}
	}
}
