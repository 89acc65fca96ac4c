/*
 * Shows one hero's level and five combat attribute values on text labels found under this object's
 * transform. Setup is lazy: the first RefreshUI call finds the labels, wires the detail button to
 * broadcast a hero detail tip event, and subscribes to "Logic2UI" messages, which OnDestroy
 * unsubscribes. RefreshUI then stores the hero and redraws, and later Logic2UI messages redraw
 * from that stored hero.
 */
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib.UI;
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class UIHeroAttributes: DecorateMono
    {
	    private Image _attributeDetailButton = null;
	    private Text _heroLevel = null;
	    
	    private Text _bloodValue = null;
	    
	    private Text _physicalAttackValue = null;
	    
	    private Text _magicAttackValue = null;
	    
	    private Text _physicalDefenseValue = null;
	    
	    private Text _magicDefenseValue = null;

	    private HeroInfo _uiHeroData;
	    /// <summary>
	    /// Set at the end of init so RefreshUI runs init once, keeping the click handler and the
	    /// Logic2UI listener from being set up again on later refreshes.
	    /// </summary>
	    private bool _isInit = false;
	    
	    private void init()
	    {
		    LoadContent();
		    UIEventListener.Get(_attributeDetailButton.gameObject).OnClick = delegate(GameObject go, PointerEventData data)
		    {
			    var eventArgs = new HeroDetailTipEventArgs(1, HeroDetailTipEnum.AttriDetail);
			    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, eventArgs);
		    };

		    // The handler redraws from _uiHeroData, which RefreshUI assigns right after init
		    // returns, so the hero is in place before any message can be handled.
		    HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
		    
		    _isInit = true;
	    }

	    void OnDestroy()
	    {
		    HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
	    }

	    private void LoadContent()
	    {
		    _attributeDetailButton = UIUtil.FindComponent<Image>(transform, "attributeDetailButton");
		    _heroLevel = UIUtil.FindComponent<Text>(transform, "heroLevel");
		   
		    _bloodValue = UIUtil.FindComponent<Text>(transform, "blood/bloodValue");
		   
		    _physicalAttackValue = UIUtil.FindComponent<Text>(transform, "physicalAttack/physicalAttackValue");
		    
		    _magicAttackValue = UIUtil.FindComponent<Text>(transform, "magicAttack/magicAttackValue");
		    
		    _physicalDefenseValue = UIUtil.FindComponent<Text>(transform, "physicalDefense/physicalDefenseValue");
		    
		    _magicDefenseValue = UIUtil.FindComponent<Text>(transform, "magicDefense/magicDefenseValue");
	    }

	    private void RefreshAttributesUI()
	    {
		    var attriInfo = _uiHeroData.HeroFightAttriInfo;
		    // The level label is a localized format string with the level passed as its argument,
		    // not the bare number.
		    _heroLevel.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", _uiHeroData.UserData.Level);
		    _bloodValue.text = attriInfo.SysMaxHP.ToString();
		    _physicalAttackValue.text = attriInfo.SysPhyAttack.ToString();
		    _magicAttackValue.text = attriInfo.SysMagicAttack.ToString();
		    _physicalDefenseValue.text = attriInfo.SysArmour.ToString();
		    _magicDefenseValue.text = attriInfo.SysMagicResist.ToString();
	    }
	    
	    public void RefreshUI(HeroInfo hero)
	    {
		    if (!_isInit)
		    {
			    init();
		    }
		    // Stored before redrawing so later Logic2UI messages redraw this same hero.
		    _uiHeroData = hero;
		    RefreshAttributesUI();
	    }

	    private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
	    {
		    switch (eventArgs.MsgId)
		    {
			    // Only message ids 7, 8, 11 and 12 cause a redraw; every other id is ignored.
			    case 7:
			    case 8:
			    case 11:
			    case 12:
				    RefreshAttributesUI();
					break;
		    }
	    }


    }

}
