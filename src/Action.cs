/// <summary>
/// One combat action: the basic attack and the regular actions (0 to 6), weapon specials (100 to
/// 204), shield (220, 221), accessory (240 to 244), perk (300 to 323) and the other actions (400,
/// 500, 501, 600, 601, 1000, 1001). The number fixes the costs and flags; Combat applies the
/// effect, pays the costs and sets the cooldown or the one-time flag. It lives in the global
/// namespace so that it wins over System.Action where a file says "using System;".
/// </summary>
[System.Serializable]
public class Action
{
    public int actionNumber;
    /// <summary>
    /// Taken from stored stamina when the action runs. The basic attack's cost is overwritten with
    /// the weapon's cost in Unit.PopulateActions.
    /// </summary>
    public int actionStaminaCost;
    /// <summary>
    /// Ammo spent by the gun specials that pass it to Weapon.UseAmmo.
    /// </summary>
    public int actionAmmoCost;
    /// <summary>
    /// Rounds left before the action can be used again; 0 means ready.
    /// </summary>
    public int actionCooldown;
    public bool actionOneTimeWasUsed;
    /// <summary>
    /// Hits the target and its neighbours at half damage, never crits, and needs three targets.
    /// </summary>
    public bool actionScatterAttack;
    /// <summary>
    /// A target (an enemy, or an ally for the heals) must be chosen before the action runs.
    /// </summary>
    public bool actionRequiresTarget;
    /// <summary>
    /// The action restores stamina, so the computer skips it while it still has 2 or more.
    /// </summary>
    public bool actionStaminaBuff;

    public Action(int _actionNumber)
    {
        actionNumber = _actionNumber;
        actionStaminaCost = 1;
        actionAmmoCost = 0;
        actionCooldown = 0;
        actionOneTimeWasUsed = false;

        switch (actionNumber)
        {
            //standard attack
            case 0:
                actionAmmoCost = 1;
                actionRequiresTarget = true;
                break;

            //breather
            case 2:
                actionStaminaCost = 0;
                actionStaminaBuff = true;
                break;

            //one-handed edged, blunt and ranged specials
            case 100:
            case 101:
            case 102:
            case 103:
            case 140:
            case 141:
            case 142:
            case 143:
                actionStaminaCost = 2;
                actionRequiresTarget = true;
                break;

            case 180:
            case 182:
            case 183:
                actionStaminaCost = 2;
                actionAmmoCost = 1;
                actionRequiresTarget = true;
                break;

            //wreck armor empties a burst into the target
            case 181:
                actionStaminaCost = 2;
                actionAmmoCost = 3;
                actionRequiresTarget = true;
                break;

            //two-handed edged, blunt and ranged specials
            case 120:
            case 123:
            case 160:
            case 162:
            case 163:
                actionStaminaCost = 3;
                actionRequiresTarget = true;
                break;

            //shearing swing and swing for the fences
            case 121:
            case 161:
                actionStaminaCost = 3;
                actionRequiresTarget = true;
                actionScatterAttack = true;
                break;

            case 200:
            case 202:
            case 203:
                actionStaminaCost = 3;
                actionAmmoCost = 1;
                actionRequiresTarget = true;
                break;

            //death blossom
            case 201:
                actionStaminaCost = 3;
                actionAmmoCost = 3;
                actionRequiresTarget = true;
                actionScatterAttack = true;
                break;

            //pistol whip, rifle bash, taser, harsh language, throw rocks
            case 184:
            case 204:
            case 241:
            case 600:
            case 601:
                actionRequiresTarget = true;
                break;

            //shield bash
            case 220:
                actionStaminaCost = 2;
                actionRequiresTarget = true;
                break;

            //inhaler
            case 242:
                actionStaminaCost = 0;
                actionStaminaBuff = true;
                break;

            //up the gut and see you in hell
            case 311:
            case 313:
                actionStaminaCost = 2;
                actionRequiresTarget = true;
                break;

            //hold my beer drops stamina to 0 anyway
            case 312:
                actionRequiresTarget = true;
                break;

            //how's the breath
            case 320:
                actionStaminaCost = 0;
                actionStaminaBuff = true;
                break;

            //pass the tape and pass the mop heal an ally
            case 321:
            case 323:
                actionRequiresTarget = true;
                break;

            //wild attack
            case 400:
                actionAmmoCost = 1;
                actionRequiresTarget = true;
                break;

            //retreat, trap and artillery cost nothing
            case 501:
            case 1000:
            case 1001:
                actionStaminaCost = 0;
                break;
        }
    }

    /// <summary>
    /// Counts the cooldown down by one round, stopping at 0.
    /// </summary>
    public void ActionCooldown()
    {
        if (actionCooldown > 0)
        {
            actionCooldown--;
        }
    }

    /// <summary>
    /// Makes the action ready again, at the start and the end of a battle.
    /// </summary>
    public void ActionReset()
    {
        actionCooldown = 0;
        actionOneTimeWasUsed = false;
    }

    public string GetName()
    {
        string _name = "";

        switch (actionNumber)
        {
            case 0:
                _name = GameText.action0;
                break;
            case 1:
                _name = GameText.action1;
                break;
            case 2:
                _name = GameText.action2;
                break;
            case 3:
                _name = GameText.action3;
                break;
            case 4:
                _name = GameText.action4;
                break;
            case 5:
                _name = GameText.action5;
                break;
            case 6:
                _name = GameText.action6;
                break;
            case 100:
                _name = GameText.action100;
                break;
            case 101:
                _name = GameText.action101;
                break;
            case 102:
                _name = GameText.action102;
                break;
            case 103:
                _name = GameText.action103;
                break;
            case 120:
                _name = GameText.action120;
                break;
            case 121:
                _name = GameText.action121;
                break;
            case 122:
                _name = GameText.action122;
                break;
            case 123:
                _name = GameText.action123;
                break;
            case 140:
                _name = GameText.action140;
                break;
            case 141:
                _name = GameText.action141;
                break;
            case 142:
                _name = GameText.action142;
                break;
            case 143:
                _name = GameText.action143;
                break;
            case 160:
                _name = GameText.action160;
                break;
            case 161:
                _name = GameText.action161;
                break;
            case 162:
                _name = GameText.action162;
                break;
            case 163:
                _name = GameText.action163;
                break;
            case 180:
                _name = GameText.action180;
                break;
            case 181:
                _name = GameText.action181;
                break;
            case 182:
                _name = GameText.action182;
                break;
            case 183:
                _name = GameText.action183;
                break;
            case 184:
                _name = GameText.action184;
                break;
            case 200:
                _name = GameText.action200;
                break;
            case 201:
                _name = GameText.action201;
                break;
            case 202:
                _name = GameText.action202;
                break;
            case 203:
                _name = GameText.action203;
                break;
            case 204:
                _name = GameText.action204;
                break;
            case 220:
                _name = GameText.action220;
                break;
            case 221:
                _name = GameText.action221;
                break;
            case 240:
                _name = GameText.action240;
                break;
            case 241:
                _name = GameText.action241;
                break;
            case 242:
                _name = GameText.action242;
                break;
            case 243:
                _name = GameText.action243;
                break;
            case 244:
                _name = GameText.action244;
                break;
            case 300:
                _name = GameText.action300;
                break;
            case 301:
                _name = GameText.action301;
                break;
            case 302:
                _name = GameText.action302;
                break;
            case 303:
                _name = GameText.action303;
                break;
            case 310:
                _name = GameText.action310;
                break;
            case 311:
                _name = GameText.action311;
                break;
            case 312:
                _name = GameText.action312;
                break;
            case 313:
                _name = GameText.action313;
                break;
            case 320:
                _name = GameText.action320;
                break;
            case 321:
                _name = GameText.action321;
                break;
            case 322:
                _name = GameText.action322;
                break;
            case 323:
                _name = GameText.action323;
                break;
            case 400:
                _name = GameText.action400;
                break;
            case 500:
                _name = GameText.action500;
                break;
            case 501:
                _name = GameText.action501;
                break;
            case 600:
                _name = GameText.action600;
                break;
            case 601:
                _name = GameText.action601;
                break;
            case 1000:
                _name = GameText.action1000;
                break;
            case 1001:
                _name = GameText.action1001;
                break;
        }

        return _name;
    }
}
