/*
 * Builds the game's scene from code inside one Host.Load callback. Fill creates each object and
 * wires the components' serialized fields by name through Host.SetField, and then the optional
 * change callback runs on the filled GameScene. Parts are built in dependency order: sound,
 * toasts, cameras, tracer, cannon and player first, then the player's controller and the launcher,
 * then the track, and last the game manager that links the three controllers. Prefab roots (the
 * trail and each tile) go to Host.Prefab right after they are created, before their components and
 * children are added.
 */
using System.Collections.Generic;
using Cinemachine;
using Game;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// The host's part: builds the game's scene as Unity would load it, with its objects,
    /// components, serialized fields, layers and blank placeholder art.
    /// </summary>
    public static class SceneBuilder
    {
        /// <summary>
        /// Fill turns off collisions from the ragdoll layer to the player layer and to itself.
        /// Objects moved to other layer numbers would lose those rules.
        /// </summary>
        public const int PlayerLayer = 8;
        public const int SandLayer = 9;
        public const int RagdollLayer = 13;
        public const int PropLayer = 15;

        /// <summary>
        /// The player's level that opens the second region of the track.
        /// </summary>
        public const int SecondRegionLevel = 2;

        /// <summary>
        /// Builds the scene; change, when given, alters it before it wakes.
        /// </summary>
        public static GameScene Build(System.Action<GameScene> change = null)
        {
            // Fill writes this object's fields inside the loading callback, and the same instance
            // is what Build hands back.
            GameScene scene = new GameScene();
            Host.Load(() =>
            {
                Fill(scene);
                // Runs after Fill, so every field and serialized value is already in place for the
                // callback to replace.
                change?.Invoke(scene);
            });
            return scene;
        }

        private static void Fill(GameScene scene)
        {
            // The body's 1x2x1 box overlaps the hips and part of each arm box. Without these two
            // rules the parts would push against the body and against each other.
            Physics.IgnoreLayerCollision(PlayerLayer, RagdollLayer);
            Physics.IgnoreLayerCollision(RagdollLayer, RagdollLayer);

            new GameObject("PoolManager").AddComponent<PoolManager>();

            SoundController sound = Object("Sound", null, Vector3.zero).AddComponent<SoundController>();
            AudioSource speaker = sound.gameObject.AddComponent<AudioSource>();
            List<AudioClip> clips = new List<AudioClip>();
            // Each clip is an empty AudioClip carrying only its name. The array passed on keeps
            // this order.
            foreach (string clipName in new[] { "CannonShot", "Target", "Water_Splash", "SpringPad", "Trampoline", "TrapDoor" })
            {
                clips.Add(new AudioClip { name = clipName });
            }
            Set(sound, "audioSource", speaker);
            Set(sound, "clips", clips.ToArray());

            ToastController toasts = Object("Toasts", null, Vector3.zero).AddComponent<ToastController>();
            Set(toasts, "toastText", Object("ToastText", toasts.transform, Vector3.zero).AddComponent<TextMeshProUGUI>());
            Set(toasts, "messageImages", new[]
            {
                Object("PerfectImage", toasts.transform, Vector3.zero).AddComponent<RawImage>(),
                Object("BonusImage", toasts.transform, Vector3.zero).AddComponent<RawImage>()
            });

            CameraController cameras = Object("Cameras", null, Vector3.zero).AddComponent<CameraController>();
            Set(cameras, "shakeAnimator", cameras.gameObject.AddComponent<Animator>());
            Object("SpeedParticles", cameras.transform, Vector3.zero).AddComponent<ParticleSystem>();
            // Each string is both the child object's name and the CameraController field it is
            // stored in, so a string here must match that field's name.
            foreach (string field in new[] { "cannonCamera", "flightCamera", "perfectShotCamera", "spinCamera" })
            {
                GameObject camera = Object(field, cameras.transform, Vector3.zero);
                // Only the cannon camera starts active; the other three start off.
                camera.SetActive(field == "cannonCamera");
                Set(cameras, field, camera);
            }

            GameObject dollyTrack = Object("DollyTrack", null, Vector3.zero);
            Object("DollyCart", dollyTrack.transform, Vector3.zero).AddComponent<CinemachineDollyCart>();
            GameObject tracer = Object("CameraTracer", null, Vector3.zero);
            GameObject coinEffect = Object("CoinEffect", tracer.transform, Vector3.zero);
            coinEffect.AddComponent<ParticleSystem>();

            // The barrel points the player's up 35 degrees above the track.
            GameObject cannon = Object("CannonBarrel", null, new Vector3(0f, 3f, 0f));
            // Tilting 55 degrees about x swings local up toward +z, the direction the tiles run
            // along. That leaves 90 − 55 = 35 degrees above the track.
            cannon.transform.rotation = Quaternion.Euler(55f, 0f, 0f);
            ParticleSystem cannonVfx = Object("CannonSmoke", cannon.transform, Vector3.zero).AddComponent<ParticleSystem>();
            // The body is a child of the barrel at local zero, so it starts at the barrel's (0, 3,
            // 0) with the barrel's tilt.
            GameObject player = BuildPlayer(cannon.transform, out Transform[] trailAnchors);
            Trajectory trajectory = Object("Trajectory", cannon.transform, Vector3.zero).AddComponent<Trajectory>();
            Set(trajectory, "lineRenderer", trajectory.gameObject.AddComponent<LineRenderer>());

            // Parked 1000 below the track and inactive, with a 6x6x6 trigger box.
            Balloon balloon = Object("Balloon", null, new Vector3(0f, -1000f, 0f)).AddComponent<Balloon>();
            Box(balloon.gameObject, new Vector3(6f, 6f, 6f), Vector3.zero, true);
            balloon.gameObject.SetActive(false);

            DistanceBlimp blimp = Object("DistanceBlimp", null, Vector3.zero).AddComponent<DistanceBlimp>();
            Set(blimp, "textMesh", Object("BlimpText", blimp.transform, Vector3.zero).AddComponent<TextMeshProUGUI>());

            GameObject trailPrefab = new GameObject("TrailPrefab");
            // Registered as a prefab before its component and trail children are added, in the
            // same order Tile uses.
            Host.Prefab(trailPrefab);
            TrailController trailController = trailPrefab.AddComponent<TrailController>();
            // The three trails are passed in the order listed.
            Set(trailController, "trails", new[]
            {
                Object("Trail_Normal", trailPrefab.transform, Vector3.zero).AddComponent<TrailRenderer>(),
                Object("Trail_Good", trailPrefab.transform, Vector3.zero).AddComponent<TrailRenderer>(),
                Object("Trail_Perfect", trailPrefab.transform, Vector3.zero).AddComponent<TrailRenderer>()
            });

            GameObject managerObject = new GameObject("GameManager");
            IncrementalGameManager manager = managerObject.AddComponent<IncrementalGameManager>();
            PlayerController playerController = new GameObject("PlayerController").AddComponent<PlayerController>();
            // BuildPlayer added this component and the body's Rigidbody. Here the RagdollRigidbody
            // gets both the controller and that Rigidbody, and the controller gets it back in the
            // ragdoll field below.
            RagdollRigidbody ragdoll = player.GetComponent<RagdollRigidbody>();
            Set(ragdoll, "_playerController", playerController);
            Set(ragdoll, "animRigidbody", player.GetComponent<Rigidbody>());
            Set(playerController, "gameManager", manager);
            Set(playerController, "soundController", sound);
            Set(playerController, "toastController", toasts);
            Set(playerController, "player", player);
            Set(playerController, "ragdoll", ragdoll);
            Set(playerController, "playerCameraTracer", tracer);
            Set(playerController, "cannon", cannon);
            Set(playerController, "dollyTrack", dollyTrack);
            Set(playerController, "balloon", balloon);
            Set(playerController, "distanceBlimp", blimp);
            Set(playerController, "endGameVelocity", 0.5f);
            Set(playerController, "camController", cameras);
            Set(playerController, "cannonVfx", cannonVfx);
            // These are the two hand objects from BuildPlayer.
            Set(playerController, "trailControllerPositions", trailAnchors);
            Set(playerController, "trailControllerPrefab", trailPrefab);
            Set(playerController, "trajectoryPrediction", trajectory);
            // The controller takes the CoinEffect GameObject itself, while the GameScene keeps its
            // ParticleSystem.
            Set(playerController, "coinEffect", coinEffect);

            LaunchPlayerController launcher = new GameObject("Launcher").AddComponent<LaunchPlayerController>();
            // This is the launcher's arrowPivotPoint and the transform Round.Tap turns about y to
            // aim.
            Transform aimArrow = Object("AimArrow", launcher.transform, Vector3.zero).transform;
            Set(launcher, "gameManager", manager);
            Set(launcher, "soundController", sound);
            Set(launcher, "perfectShotAngle", 2f);
            Set(launcher, "minAngle", 0f);
            Set(launcher, "maxAngle", 40f);
            Set(launcher, "minPowerClamp", 0.3f);
            Set(launcher, "launchAnimator", Object("KickAnimation", launcher.transform, Vector3.zero).AddComponent<Animator>());
            Set(launcher, "arrowPivotPoint", aimArrow);
            Set(launcher, "upgradesPanelCanvasGroup", Object("UpgradesPanel", launcher.transform, Vector3.zero).AddComponent<CanvasGroup>());

            // Built before the manager's fields are set, because the manager takes this
            // EnviromentController.
            EnviromentController enviroment = BuildTrack();

            // The manager is wired last, once the player controller, the launcher and the track
            // all exist.
            Set(manager, "playerController", playerController);
            Set(manager, "launchPlayerController", launcher);
            Set(manager, "enviromentController", enviroment);
            Set(manager, "perfectTexture", new Texture2D(1, 1) { name = "PerfectShot" });
            Set(manager, "bonusTexture", new Texture2D(1, 1) { name = "Bonus2x" });

            scene.Manager = manager;
            scene.Player = playerController;
            scene.Body = player;
            scene.Ragdoll = ragdoll;
            scene.AimArrow = aimArrow;
            scene.Enviroment = enviroment;
            scene.Balloon = balloon;
            scene.Blimp = blimp;
            scene.Trajectory = trajectory;
            // GetComponent finds the ParticleSystem added to the coinEffect object earlier in
            // Fill.
            scene.CoinEffect = coinEffect.GetComponent<ParticleSystem>();
        }

        /// <summary>
        /// The body (layer 8) flies while animated; its child 0 holds the ragdoll parts (layer 13)
        /// that take over near the ground.
        /// </summary>
        private static GameObject BuildPlayer(Transform cannon, out Transform[] trailAnchors)
        {
            GameObject player = Object("Player", cannon, Vector3.zero);
            player.layer = PlayerLayer;
            player.AddComponent<Rigidbody>();
            Box(player, new Vector3(1f, 2f, 1f), Vector3.zero, false);
            player.AddComponent<RagdollRigidbody>();
            player.AddComponent<Animator>();
            // Made first so it is the body's child 0. Adding any other child before it would shift
            // that index.
            GameObject ragdoll = Object("Ragdoll", player.transform, Vector3.zero);
            // Side by side: with no joints to hold them, parts at one height and depth move as one.
            foreach ((string part, float side) in new[] { ("Hips", 0f), ("LeftArm", -0.7f), ("RightArm", 0.7f) })
            {
                // The 0.6-wide boxes at x −0.7, 0 and 0.7 leave 0.1 between neighbours. For
                // example, the hips span −0.3 to 0.3 and the left arm spans −1.0 to −0.4.
                GameObject segment = Object(part, ragdoll.transform, new Vector3(side, 0f, 0f));
                segment.layer = RagdollLayer;
                segment.AddComponent<Rigidbody>();
                Box(segment, new Vector3(0.6f, 0.6f, 0.6f), Vector3.zero, false);
            }
            Object("Stars", player.transform, Vector3.zero).AddComponent<Stars>();
            // The body's box spans y −1 to 1 and x −0.5 to 0.5, so these anchors sit on its two
            // sides near the top.
            trailAnchors = new[]
            {
                Object("LeftHand", player.transform, new Vector3(-0.5f, 0.8f, 0f)).transform,
                Object("RightHand", player.transform, new Vector3(0.5f, 0.8f, 0f)).transform
            };
            return player;
        }

        /// <summary>
        /// A start tile with the cannon, then two regions: the beach from the start and the harbour
        /// from SecondRegionLevel. The tiles in use are the last despawnLength + 1 placed, from the
        /// one before the player's to startTilesLength ahead; each region tile is pooled twice and
        /// reused round-robin, so a region needs three of them to keep those five apart.
        /// </summary>
        private static EnviromentController BuildTrack()
        {
            GameObject track = new GameObject("Enviroment");
            EnviromentController enviroment = track.AddComponent<EnviromentController>();
            EnviromentRegions regions = track.AddComponent<EnviromentRegions>();

            // Kind ' ' matches none of the prop kinds, so the start tile gets no props.
            GameObject startTile = Tile("StartTile", ' ');
            // Sits at local z 100, the middle of the 200-long tile. With the tile placed at
            // startPos z −100, that is world z 0, below the barrel.
            Cannon cannonModel = Object("CannonModel", startTile.transform, new Vector3(0f, 0f, 100f)).AddComponent<Cannon>();
            Object("MuzzleSmoke", cannonModel.transform, Vector3.zero).AddComponent<ParticleSystem>();

            regions.Regions = new EnviromentRegions.RegionList();
            // The two regions open at levels 1 and SecondRegionLevel, each with its three tiles in
            // A, B, C order.
            Set(regions.Regions, "array", new List<EnviromentRegions.Region>
            {
                Region(1, Tile("BeachTileA", 'A'), Tile("BeachTileB", 'B'), Tile("BeachTileC", 'C')),
                Region(SecondRegionLevel, Tile("HarbourTileA", 'A'), Tile("HarbourTileB", 'B'), Tile("HarbourTileC", 'C'))
            });

            Set(enviroment, "levelUnlockingSystem", true);
            Set(enviroment, "startPos", new Vector3(0f, 0f, -100f));
            Set(enviroment, "startTiles", new[] { startTile });
            // With despawnLength 4, the tiles in use are 4 + 1 = 5: the one before the player's,
            // the player's own, and 3 ahead. Three tiles pooled twice give 6 instances, enough to
            // keep those five apart, while two tiles would give only 4.
            Set(enviroment, "startTilesLength", 3f);
            Set(enviroment, "highDetailLength", 2f);
            Set(enviroment, "despawnLength", 4);
            return enviroment;
        }

        private static EnviromentRegions.Region Region(int levelUnlock, params GameObject[] tiles)
        {
            // The tile list's array field is filled by name, in the same way as the region list's.
            EnviromentRegions.Region region = new EnviromentRegions.Region { levelUnlock = levelUnlock, tiles = new EnviromentRegions.TileList() };
            List<EnviromentRegions.TileCustomDrawer> drawers = new List<EnviromentRegions.TileCustomDrawer>();
            foreach (GameObject tile in tiles)
            {
                drawers.Add(new EnviromentRegions.TileCustomDrawer { prefabTile = tile });
            }
            Set(region.tiles, "array", drawers);
            return region;
        }

        /// <summary>
        /// A 200-long tile prefab: a tall trigger that tells the track the player entered, the
        /// sand ground, its detail, and the props of its kind: A and B bounce the player on, C holds
        /// scaffolding and a target that stops a sliding player.
        /// </summary>
        private static GameObject Tile(string name, char kind)
        {
            GameObject tile = new GameObject(name);
            // Registered as a prefab before anything is added to it, as with the trail prefab.
            Host.Prefab(tile);
            EnviromentTile enviromentTile = tile.AddComponent<EnviromentTile>();
            // Centred at (0, 190, 100), the trigger spans x −150 to 150, y −10 to 390 and z 0 to
            // 200. That z span is the 200 that Round.ShowTile checks against.
            Box(tile, new Vector3(300f, 400f, 200f), new Vector3(0f, 190f, 100f), true);
            GameObject ground = Object("Ground", tile.transform, Vector3.zero);
            ground.layer = SandLayer;
            // The centre at −5 puts the slab between y −10 and 0, so the surface is at local y 0,
            // where the props stand.
            Box(ground, new Vector3(300f, 10f, 200f), new Vector3(0f, -5f, 100f), false);
            GameObject detail = Object("HighDetail", tile.transform, Vector3.zero);
            Object("Palm", detail.transform, new Vector3(-40f, 0f, 100f)).AddComponent<MeshRenderer>();
            GameObject props = Object("Props", tile.transform, Vector3.zero);
            // Kind A gets a trap door at z 50 and a spring pad at z 130, B gets a trampoline at z
            // 140, and C gets scaffolding at z 40 and a target at z 100. Any other kind adds no
            // props.
            if (kind == 'A')
            {
                TrapDoor(props.transform, 50f);
                SpringPad(props.transform, 130f);
            }
            else if (kind == 'B')
            {
                Trampoline(props.transform, 140f);
            }
            else if (kind == 'C')
            {
                Scaffolding(props.transform, 40f);
                Target(props.transform, 100f);
            }
            Set(enviromentTile, "highDetailParent", detail);
            // The start tile has no props, and so no destructible parent.
            Set(enviromentTile, "destructibleParent", kind == ' ' ? null : props);
            return tile;
        }

        private static GameObject Prop(string name, Transform props, float z)
        {
            // Each prop stands on the track's centre line at local x 0, at the given distance
            // along z.
            GameObject prop = Object(name, props, new Vector3(0f, 0f, z));
            prop.layer = PropLayer;
            return prop;
        }

        private static void SpringPad(Transform props, float z)
        {
            GameObject prop = Prop("SpringPad", props, z);
            SpringPad springPad = prop.AddComponent<SpringPad>();
            Set(springPad, "springAnim", prop.AddComponent<Animator>());
            // The 20x2x6 box centred at y 1 lies from the ground to 2 above it. Box returns the
            // collider so it can be stored as the trigger.
            Set(springPad, "triggerCollider", Box(prop, new Vector3(20f, 2f, 6f), new Vector3(0f, 1f, 0f), true));
        }

        private static void Trampoline(Transform props, float z)
        {
            GameObject prop = Prop("Trampoline", props, z);
            prop.AddComponent<Trampoline>();
            // Same trigger size as the spring pad, but the collider is not handed to any field.
            Box(prop, new Vector3(20f, 2f, 6f), new Vector3(0f, 1f, 0f), true);
        }

        private static void TrapDoor(Transform props, float z)
        {
            GameObject prop = Prop("TrapDoor", props, z);
            TrapDoor trapDoor = prop.AddComponent<TrapDoor>();
            Set(trapDoor, "trapdoorHinge", Object("Hinge", prop.transform, Vector3.zero).transform);
            Set(trapDoor, "triggerCollider", Box(prop, new Vector3(20f, 2f, 6f), new Vector3(0f, 1f, 0f), true));
        }

        /// <summary>
        /// A board standing across the middle of the track.
        /// </summary>
        private static void Target(Transform props, float z)
        {
            GameObject prop = Prop("Target", props, z);
            prop.AddComponent<Target>();
            // A kinematic body is not moved by physics. The solid 30x4x1 box spans y 0 to 4 across
            // the track.
            prop.AddComponent<Rigidbody>().isKinematic = true;
            Box(prop, new Vector3(30f, 4f, 1f), new Vector3(0f, 2f, 0f), false);
        }

        /// <summary>
        /// A trigger across the track before two stacks of boards that fall when it is crossed.
        /// </summary>
        private static void Scaffolding(Transform props, float z)
        {
            GameObject prop = Prop("Scaffolding", props, z);
            prop.AddComponent<Scaffolding>();
            // The trigger spans z −2 to 2 around the prop, so the boards at z 4 stand just past
            // it.
            Box(prop, new Vector3(20f, 8f, 4f), new Vector3(0f, 4f, 0f), true);
            foreach (float x in new[] { -2f, 2f })
            {
                for (int level = 0; level < 2; level++)
                {
                    // At x ±2, the 2-unit boards on levels 0 and 1 are centred at y 1.1 and 3.6.
                    // The lower one spans 0.1 to 2.1 and the upper one 2.6 to 4.6, so each stack
                    // starts 0.1 above the ground with 0.5 between boards.
                    GameObject board = Object("Board", prop.transform, new Vector3(x, 1.1f + level * 2.5f, 4f));
                    board.layer = PropLayer;
                    board.AddComponent<Rigidbody>();
                    Box(board, new Vector3(2f, 2f, 2f), Vector3.zero, false);
                }
            }
        }

        private static GameObject Object(string name, Transform parent, Vector3 localPosition)
        {
            GameObject gameObject = new GameObject(name);
            // Passing false keeps no world pose from before parenting. With a null parent the
            // object is at the root, where the local position is the world position.
            gameObject.transform.SetParent(parent, false);
            gameObject.transform.localPosition = localPosition;
            return gameObject;
        }

        private static BoxCollider Box(GameObject gameObject, Vector3 size, Vector3 center, bool trigger)
        {
            // Adds a new collider on each call, so one object can carry several boxes.
            BoxCollider box = gameObject.AddComponent<BoxCollider>();
            box.size = size;
            box.center = center;
            box.isTrigger = trigger;
            return box;
        }

        private static void Set(object target, string field, object value)
        {
            // Fields are named by string, so renaming a field in a game component means changing
            // the matching string in this builder.
            Host.SetField(target, field, value);
        }
    }
}
