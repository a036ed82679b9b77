<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="/root">
    <html>
      <head>
        <title><xsl:value-of select="header/*[1]"/></title>
      </head>
      <body>
        <h2><xsl:value-of select="header/*[1]"/></h2>
        <table border="1" cellpadding="3" cellspacing="0">
          <tr>
            <xsl:for-each select="member[1]/*">
              <th><xsl:value-of select="local-name()"/></th>
            </xsl:for-each>
          </tr>
          <xsl:for-each select="member">
            <tr>
              <xsl:for-each select="*">
                <td><xsl:value-of select="."/></td>
              </xsl:for-each>
            </tr>
          </xsl:for-each>
        </table>
        <p>
          <xsl:value-of select="local-name(sum/*[1])"/>: <xsl:value-of select="sum/*[1]"/>
        </p>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
