using UnityEngine;

/// <summary>
/// A particle drawn by Futile: a container placed at the particle position, which moves by the
/// laws of motion until it reaches its max age. A max age below 0 means it never expires.
/// </summary>
public abstract class FutileParticle : Particle, DynamicObject {
	protected FContainer _container;

	protected float _age;
	protected float _maxAge = -1;
	protected float _mass = 1;
	protected Vector2 _position;
	protected Vector2 _velocity;
	protected Vector2 _force;

	public FutileParticle() {
		_container = new FContainer();
	}

	public FContainer container {
		get { return _container; }
	}

	/// <summary>
	/// Makes the particle young again, for a new use.
	/// </summary>
	public virtual void Start() {
		_age = 0;
	}

	public virtual void Update(float seconds) {
		_age += seconds;
		ApplyLawsOfMotion(seconds);
	}

	public virtual void Show(FContainer parent) {
		parent.AddChild(_container);
	}

	public virtual void Hide() {
		_container.RemoveFromContainer();
	}

	public float GetMaxAge() { return _maxAge; }
	public void SetMaxAge(float maxAge) { _maxAge = maxAge; }

	public float GetAge() { return _age; }
	public void SetAge(float age) { _age = age; }

	/// <summary>
	/// 0 when new, 1 at max age; 0 for a particle that never expires.
	/// </summary>
	public float GetAgeFraction() {
		if (_maxAge <= 0) {
			return 0;
		}
		return _age / _maxAge;
	}

	public bool IsAlive() {
		return _maxAge < 0 || _age < _maxAge;
	}

	public Vector2 GetPosition() { return _position; }
	public void SetPosition(Vector2 position) { SetPosition(position.x, position.y); }
	public void SetPosition(float x, float y) {
		_position = new Vector2(x, y);
		_container.x = x;
		_container.y = y;
	}

	public float GetMass() { return _mass; }
	public void SetMass(float mass) { _mass = mass; }

	public Vector2 GetVelocity() { return _velocity; }
	public void SetVelocity(Vector2 velocity) { _velocity = velocity; }
	public void SetVelocity(float vx, float vy) { _velocity = new Vector2(vx, vy); }

	public Vector2 GetForce() { return _force; }
	public void SetForce(Vector2 force) { _force = force; }
	public void SetForce(float fx, float fy) { _force = new Vector2(fx, fy); }

	public void AddForce(Vector2 force) {
		_force = new Vector2(_force.x + force.x, _force.y + force.y);
	}

	/// <summary>
	/// Changes the velocity at once by impulse / mass.
	/// </summary>
	public void ApplyImpulse(Vector2 impulse) {
		_velocity = new Vector2(_velocity.x + impulse.x / _mass, _velocity.y + impulse.y / _mass);
	}

	/// <summary>
	/// Accelerates by force / mass, then moves by the new velocity.
	/// </summary>
	public void ApplyLawsOfMotion(float elapsedTime) {
		_velocity = new Vector2(_velocity.x + _force.x / _mass * elapsedTime, _velocity.y + _force.y / _mass * elapsedTime);
		SetPosition(_position.x + _velocity.x * elapsedTime, _position.y + _velocity.y * elapsedTime);
	}
}
