<?xml version="1.0" encoding="utf-8"?>
<!-- The licensed transform: the whole structure at once. The top level, the marker, then one box
     for every item that has child items. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:output method="html" omit-xml-declaration="yes" indent="no"/>
$MainTemplate$
<xsl:template match="/">
  <xsl:call-template name="dmTop"/>
  <xsl:text>XXXXXXXXXXXXXXXXX</xsl:text>
  <xsl:for-each select="//item[item]">
    <xsl:call-template name="dmSub">
      <xsl:with-param name="pid" select="@id"/>
      <xsl:with-param name="nodes" select="item|separator"/>
      <xsl:with-param name="tab" select="@css_submenu_ParentSubTab"/>
      <xsl:with-param name="td" select="@css_submenu_ParentSubTd"/>
      <xsl:with-param name="subtab" select="@css_submenu_SubTab"/>
    </xsl:call-template>
  </xsl:for-each>
</xsl:template>
</xsl:stylesheet>
